// Stand-in for DevExpress `DevExpress.Data.XtraReports.ServiceModel.IReportWizardServiceClient`: only the members that the parts call.
using System;
using DevExpress.Data.Utils.ServiceModel;
using DevExpress.Data.XtraReports.Wizard;

namespace DevExpress.Data.XtraReports.ServiceModel {
    public partial interface IReportWizardServiceClient {
        event EventHandler<ScalarOperationCompletedEventArgs<string>> AddNewReportCompleted;
        void AddNewReportAsync(ReportModel model, object asyncState);
    }
}
