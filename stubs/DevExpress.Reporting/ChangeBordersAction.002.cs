// Stand-in for DevExpress `DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer.ChangeBordersAction`: only the members that the parts call.
using System.Runtime.Serialization;
using DevExpress.XtraPrinting;

namespace DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer {
    [DataContract]
    public partial class ChangeBordersAction : EditActionBase {
        [DataMember] public BorderSide BorderSide { get; set; }
    }
}
