/*
 * Extension point handed a new report's name, its wizard model and its layout bytes.
 */
using DevExpress.Data.XtraReports.Wizard;

namespace DevExpress.XtraReports.Service.Extensions {
    public interface IWizardReportProcessor {
        void OnAddNewReport(string reportName, ReportModel model, byte[] layout);
    }
}
