// Stand-in for the data contract of that name: only the members that the parts call.
using System.Runtime.Serialization;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
namespace DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer {
    [DataContract]
    public partial class ReportDesignerPage {
        [DataMember]
        public ReportSessionId ReportSessionId { get; set; }
        [DataMember]
        public string Xaml { get; set; }
        [DataMember]
        public byte[] Watermark { get; set; }
        [DataMember]
        public byte[] PageData { get; set; }
    }
}
