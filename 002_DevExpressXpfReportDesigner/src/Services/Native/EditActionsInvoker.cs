/*
 * Adapts a supplied delegate to IEditActionsInvoker. Invoke passes the action array and the
 * force-loading flag to that delegate unchanged, so its owner decides how the edits are applied.
 */
using System;
using System.Windows;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.XtraPrinting;
using DevExpress.Xpf.Printing;
using DevExpress.XtraPrinting.Native;
using System.Collections.Concurrent;
using DevExpress.Xpf.ReportDesigner.ServiceModel;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
	public class EditActionsInvoker : IEditActionsInvoker {
		readonly Action<EditActionBase[], bool> invokeEditActions;
		public EditActionsInvoker(Action<EditActionBase[], bool> invokeEditActions) { this.invokeEditActions = invokeEditActions; }
		public void Invoke(EditActionBase[] actions, bool forceIsLoading) {
			invokeEditActions.Invoke(actions, forceIsLoading);
		}
	}
}
