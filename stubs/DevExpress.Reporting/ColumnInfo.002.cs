// Stand-in for DevExpress `DevExpress.Data.XtraReports.DataProviders.ColumnInfo`: only the members that the parts call.

namespace DevExpress.Data.XtraReports.DataProviders {
    public partial class ColumnInfo {
        public string Name { get; set; }
        public string DisplayName { get; set; }
    }
}
