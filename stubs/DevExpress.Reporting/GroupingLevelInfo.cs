// Stand-in for DevExpress `DevExpress.Data.XtraReports.Wizard.GroupingLevelInfo`: only the members that the parts call.

namespace DevExpress.Data.XtraReports.Wizard {
    public partial class GroupingLevelInfo {
        public string DisplayName { get; set; }
    }
}
