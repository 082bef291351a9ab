// Stand-in for the data contract of that name: only the members that the parts call.
using System.Runtime.Serialization;
using DevExpress.Data.Browsing.Design;
namespace DevExpress.Data.XtraReports.ServiceModel.DataContracts {
    [DataContract]
    public partial class PropertyDescriptorProxy : IPropertyDescriptor {
        public PropertyDescriptorProxy() { }
        public PropertyDescriptorProxy(TypeSpecifics specifics) { Specifics = specifics; }
        public static PropertyDescriptorProxy CreateFrom(IPropertyDescriptor property) {
            return new PropertyDescriptorProxy { Name = property.Name, DisplayName = property.DisplayName, Specifics = property.Specifics };
        }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string DisplayName { get; set; }
        [DataMember]
        public TypeSpecifics Specifics { get; set; }
    }
}
