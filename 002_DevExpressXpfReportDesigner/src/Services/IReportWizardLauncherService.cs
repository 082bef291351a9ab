/*
 * Starts the report wizard with a service client and reports the outcome through the Completed
 * event, whose result value is a string.
 */
using System;
using DevExpress.Data.Utils.ServiceModel;
using DevExpress.Data.XtraReports.ServiceModel;

namespace DevExpress.Xpf.ReportDesigner.Services {
	public interface IReportWizardLauncherService {
		event EventHandler<ScalarOperationCompletedEventArgs<string>> Completed;
		void Start(IReportWizardServiceClient client);
	}
}
