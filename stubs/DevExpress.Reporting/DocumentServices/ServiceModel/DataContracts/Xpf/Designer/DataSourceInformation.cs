// Stand-in for the data contract of that name: only the members that the parts call.
using System.Runtime.Serialization;
using DevExpress.Data.Browsing.Design;
namespace DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer {
    [DataContract]
    public partial class DataSourceInformation {
        [DataMember]
        public DataSourceId Id { get; set; }
        [DataMember]
        public string DisplayName { get; set; }
        [DataMember]
        public TypeSpecifics Specifics { get; set; }
    }
}
