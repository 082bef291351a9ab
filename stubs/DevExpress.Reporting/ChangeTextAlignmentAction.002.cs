// Stand-in for DevExpress `DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer.ChangeTextAlignmentAction`: only the members that the parts call.
using System.Runtime.Serialization;
using DevExpress.XtraPrinting;

namespace DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer {
    [DataContract]
    public partial class ChangeTextAlignmentAction : EditActionBase {
        [DataMember] public TextAlignment TextAlignment { get; set; }
    }
}
