// Stand-in for DevExpress `DevExpress.DocumentServices.ServiceModel.DataContracts.ReportSessionId`: only the members that the parts call.
using System.Runtime.Serialization;

namespace DevExpress.DocumentServices.ServiceModel.DataContracts {
    [DataContract]
    public partial class ReportSessionId {
        [DataMember]
        public string Value { get; set; }
    }
}
