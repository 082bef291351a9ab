// Stand-in for the data contract of that name: only the members that the parts call.
using System.Runtime.Serialization;
using DevExpress.XtraPrinting;
namespace DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer {
    [DataContract]
    public partial class ShapeSpecifics {
        [DataMember]
        public ShapeKind ShapeKind { get; set; }
        [DataMember]
        public int Angle { get; set; }
        [DataMember]
        public int FillColorARGB { get; set; }
        [DataMember]
        public int Fillet { get; set; }
        [DataMember]
        public int LineWidth { get; set; }
        [DataMember]
        public int NumberOfSides { get; set; }
        [DataMember]
        public int StarPointCount { get; set; }
        [DataMember]
        public bool StretchShape { get; set; }
    }
}
