// Stand-in for the data contract of that name: only the members that the parts call.
using System.Runtime.Serialization;
namespace DevExpress.DocumentServices.ServiceModel.DataContracts {
    [DataContract]
    public partial class ReportNameIdentity : InstanceIdentity {
        public ReportNameIdentity() { }
        public ReportNameIdentity(string value) { Value = value; }
        [DataMember]
        public string Value { get; set; }
    }
}
