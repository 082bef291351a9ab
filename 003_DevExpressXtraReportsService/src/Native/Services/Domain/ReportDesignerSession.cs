using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Service.Native.Services.Domain {
    /// <summary>
    /// One open design session: the report being edited, the name it was opened under, and the lock
    /// that serializes work on it.
    /// </summary>
    public class ReportDesignerSession {
        public ReportDesignerSession(XtraReport report, string reportName) {
            Report = report;
            ReportName = reportName;
            SyncRoot = new object();
        }
        public XtraReport Report { get; private set; }
        public string ReportName { get; private set; }
        public object SyncRoot { get; private set; }
    }
}
