// Stand-in for DevExpress `DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer.ChangeBordersDashStyleAction`: only the members that the parts call.
using System.Runtime.Serialization;
using DevExpress.XtraPrinting;

namespace DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer {
    [DataContract]
    public partial class ChangeBordersDashStyleAction : EditActionBase {
        [DataMember] public BorderDashStyle BorderDashStyle { get; set; }
    }
}
