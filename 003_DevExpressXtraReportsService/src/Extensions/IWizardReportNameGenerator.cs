/*
 * Extension point that makes new report names and recognises names it generated.
 */
namespace DevExpress.XtraReports.Service.Extensions {
    public interface IWizardReportNameGenerator {
        string Generate();
        bool IsGenerated(string reportName);
    }
}
