// Stand-in for DevExpress `DevExpress.Data.XtraReports.Wizard.ColumnInfoSummaryOptions`: only the members that the parts call.

namespace DevExpress.Data.XtraReports.Wizard {
    public partial class ColumnInfoSummaryOptions { }
}
