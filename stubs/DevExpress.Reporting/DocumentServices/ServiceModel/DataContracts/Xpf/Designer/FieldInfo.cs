// Stand-in for the data contract of that name: only the members that the parts call.
using System.Runtime.Serialization;
using DevExpress.Data.Browsing.Design;
namespace DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer {
    [DataContract]
    public partial class FieldInfo {
        [DataMember]
        public XRBindingProxy Binding { get; set; }
        [DataMember]
        public TypeSpecifics Specifics { get; set; }
    }
}
