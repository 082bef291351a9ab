// Stand-in for DevExpress `DevExpress.Data.XtraReports.ServiceModel.DataContracts.PropertyDescriptorProxy`: only the members that the parts call.
using System.Runtime.Serialization;
using DevExpress.Data.Browsing.Design;

namespace DevExpress.Data.XtraReports.ServiceModel.DataContracts {
    [DataContract]
    public partial class PropertyDescriptorProxy : IPropertyDescriptor {
        public PropertyDescriptorProxy(TypeSpecifics specifics) { Specifics = specifics; }
        [DataMember]
        public TypeSpecifics Specifics { get; set; }
    }
}
