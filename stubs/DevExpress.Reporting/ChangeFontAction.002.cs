// Stand-in for DevExpress `DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer.ChangeFontAction`: only the members that the parts call.
using System.Runtime.Serialization;

namespace DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer {
    [DataContract]
    public partial class ChangeFontAction : EditActionBase {
        [DataMember] public string FontFamilyName { get; set; }
        [DataMember] public float? FontSize { get; set; }
        [DataMember] public System.Drawing.FontStyle? FontStyle { get; set; }
    }
}
