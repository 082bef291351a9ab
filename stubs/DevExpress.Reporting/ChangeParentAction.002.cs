// Stand-in for DevExpress `DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer.ChangeParentAction`: only the members that the parts call.
using System.Runtime.Serialization;

namespace DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer {
    [DataContract]
    public partial class ChangeParentAction : EditActionBase {
        [DataMember] public string ParentName { get; set; }
        [DataMember] public float Left { get; set; }
        [DataMember] public float Top { get; set; }
    }
}
