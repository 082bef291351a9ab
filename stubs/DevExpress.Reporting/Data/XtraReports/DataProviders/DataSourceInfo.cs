// Stand-in for the data contract of that name: only the members that the parts call.
using System.Runtime.Serialization;
namespace DevExpress.Data.XtraReports.DataProviders {
    [DataContract]
    public partial class DataSourceInfo {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string DisplayName { get; set; }
    }
}
