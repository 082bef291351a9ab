// Stand-in for the data contract of that name: only the members that the parts call.
using System.Runtime.Serialization;
namespace DevExpress.DocumentServices.ServiceModel.DataContracts {
    [DataContract]
    public partial class BuildStatus {
        [DataMember]
        public TaskStatus Status { get; set; }
        [DataMember]
        public int PageCount { get; set; }
        [DataMember]
        public ServiceFault Fault { get; set; }
    }
}
