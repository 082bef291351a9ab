// Stand-in for DevExpress `DevExpress.Data.XtraReports.DataProviders.TableInfo`: only the members that the parts call.

namespace DevExpress.Data.XtraReports.DataProviders {
    public partial class TableInfo {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public override bool Equals(object obj) { var other = obj as TableInfo; return other != null && other.Name == Name; }
        public override int GetHashCode() { return Name == null ? 0 : Name.GetHashCode(); }
    }
}
