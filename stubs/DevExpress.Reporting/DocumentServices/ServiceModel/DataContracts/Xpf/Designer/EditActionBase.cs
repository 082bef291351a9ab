// Stand-in for the edit-action contract base: only the members that the parts call.
using System.Runtime.Serialization;
namespace DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer {
    [DataContract]
    public abstract partial class EditActionBase {
        [DataMember]
        public string ControlName { get; set; }
    }
}
