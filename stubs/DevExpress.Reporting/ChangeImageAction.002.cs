// Stand-in for DevExpress `DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer.ChangeImageAction`: only the members that the parts call.
using System.Runtime.Serialization;

namespace DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer {
    [DataContract]
    public partial class ChangeImageAction : EditActionBase {
        [DataMember] public byte[] Image { get; set; }
    }
}
