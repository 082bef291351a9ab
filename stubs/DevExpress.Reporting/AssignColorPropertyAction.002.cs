// Stand-in for DevExpress `DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer.AssignColorPropertyAction`: only the members that the parts call.
using System.Runtime.Serialization;

namespace DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer {
    [DataContract]
    public partial class AssignColorPropertyAction : EditActionBase {
        [DataMember] public string PropertyName { get; set; }
        [DataMember] public object Value { get; set; }
    }
}
