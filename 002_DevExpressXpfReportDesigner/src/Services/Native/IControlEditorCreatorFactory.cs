/*
 * Declares two seams: one lists editor creators for a designer element, and the other runs a batch
 * of edit actions.
 */
using System.Collections.Generic;
using System.Windows;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
	public interface IControlEditorCreatorFactory {
		IList<IReportControlEditorCreator> Create(FrameworkElement control);
	}
	public interface IEditActionsInvoker {
		void Invoke(EditActionBase[] actions, bool forceIsLoading);
	}
}
