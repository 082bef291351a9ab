// Stand-in for DevExpress `DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer.LineSpecifics`: only the members that the parts call.
using System.Runtime.Serialization;
using System.Drawing.Drawing2D;
using DevExpress.XtraReports.UI;

namespace DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer {
    [DataContract]
    public partial class LineSpecifics {
        [DataMember] public int ColorARGB { get; set; }
        [DataMember] public LineDirection LineDirection { get; set; }
        [DataMember] public DashStyle LineStyle { get; set; }
        [DataMember] public int LineWidth { get; set; }
    }
}
