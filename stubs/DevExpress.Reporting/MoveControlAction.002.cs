// Stand-in for DevExpress `DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer.MoveControlAction`: only the members that the parts call.
using System.Runtime.Serialization;

namespace DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer {
    [DataContract]
    public partial class MoveControlAction : EditActionBase {
        [DataMember] public float OffsetX { get; set; }
        [DataMember] public float OffsetY { get; set; }
    }
}
