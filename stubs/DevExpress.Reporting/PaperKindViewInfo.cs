// Stand-in for DevExpress `DevExpress.Data.XtraReports.Wizard.Views.PaperKindViewInfo`: only the members that the parts call.

namespace DevExpress.Data.XtraReports.Wizard.Views {
    public partial class PaperKindViewInfo {
        public string DisplayName { get; set; }
    }
}
