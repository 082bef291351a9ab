// Stand-in for the data contract of that name: only the members that the parts call.
using System.Runtime.Serialization;
namespace DevExpress.Data.XtraReports.DataProviders {
    [DataContract]
    public partial class TableInfo {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string DisplayName { get; set; }
        public override bool Equals(object obj) { var other = obj as TableInfo; return other != null && other.Name == Name; }
        public override int GetHashCode() { return Name == null ? 0 : Name.GetHashCode(); }
    }
}
