// Stand-in for the data contract of that name: only the members that the report service calls.
using System.ComponentModel;
using System.Runtime.Serialization;
namespace DevExpress.Data.XtraReports.ServiceModel.DataContracts {
    [DataContract]
    public partial class PropertyDescriptorProxy {
        public static PropertyDescriptorProxy CreateFrom(PropertyDescriptor property) {
            return new PropertyDescriptorProxy { Name = property.Name, DisplayName = property.DisplayName, PropertyTypeName = property.PropertyType.FullName };
        }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string DisplayName { get; set; }
        [DataMember]
        public string PropertyTypeName { get; set; }
    }
}
