// Stand-in for the data contract of that name: only the members that the report service calls.
using System.Runtime.Serialization;
namespace DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer {
    [DataContract]
    public partial class ShapeSpecifics {
        [DataMember]
        public int Angle { get; set; }
        [DataMember]
        public int FillColorARGB { get; set; }
        [DataMember]
        public int LineWidth { get; set; }
        [DataMember]
        public bool StretchShape { get; set; }
    }
}
