// Stand-in for DevExpress `DevExpress.Data.XtraReports.Wizard.ReportStyleId`: only the members that the parts call.

namespace DevExpress.Data.XtraReports.Wizard {
    public enum ReportStyleId { Bold, Casual, Compact, Corporate, Formal }
}
