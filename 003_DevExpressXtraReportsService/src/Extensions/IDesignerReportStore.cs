/*
 * Extension point that saves and loads a report's layout bytes, keyed by report name.
 */
namespace DevExpress.XtraReports.Service.Extensions {
    public interface IDesignerReportStore {
        void SaveLayout(string reportName, byte[] layoutData);
        byte[] LoadLayout(string reportName);
    }
}
