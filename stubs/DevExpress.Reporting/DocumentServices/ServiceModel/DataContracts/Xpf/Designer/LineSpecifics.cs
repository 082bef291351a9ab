// Stand-in for the data contract of that name: only the members that the parts call.
using System.Runtime.Serialization;
using DevExpress.XtraReports.UI;
namespace DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer {
    [DataContract]
    public partial class LineSpecifics {
        [DataMember]
        public int ColorARGB { get; set; }
        [DataMember]
        public LineDirection LineDirection { get; set; }
        [DataMember]
        public System.Drawing.Drawing2D.DashStyle LineStyle { get; set; }
        [DataMember]
        public int LineWidth { get; set; }
    }
}
