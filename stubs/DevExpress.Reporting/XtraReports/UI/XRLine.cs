// Stand-in for the report control of that name (not rendered): only the members that the parts call.
using System.Drawing;
using System.Drawing.Drawing2D;
namespace DevExpress.XtraReports.UI {
    public partial class XRLine : XRControl {
        public LineDirection LineDirection { get; set; }
        public DashStyle LineStyle { get; set; }
        public int LineWidth { get; set; }
    }
}
