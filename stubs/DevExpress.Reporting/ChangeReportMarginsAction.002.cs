// Stand-in for DevExpress `DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer.ChangeReportMarginsAction`: only the members that the parts call.
using System.Runtime.Serialization;

namespace DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer {
    [DataContract]
    public partial class ChangeReportMarginsAction : EditActionBase {
        [DataMember] public float LeftChange { get; set; }
        [DataMember] public float RightChange { get; set; }
    }
}
