// Stand-in for DevExpress `DevExpress.Data.XtraReports.Wizard.ReportType`: only the members that the parts call.

namespace DevExpress.Data.XtraReports.Wizard {
    public enum ReportType { Standard, Label }
}
