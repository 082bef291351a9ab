// Stand-in for DevExpress `DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer.DataSourceId`: only the members that the parts call.
using System.Runtime.Serialization;

namespace DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer {
    [DataContract]
    public partial class DataSourceId {
        public DataSourceId() { }
        public DataSourceId(string value) { Value = value; }
        [DataMember]
        public string Value { get; set; }
        public override string ToString() { return Value; }
    }
}
