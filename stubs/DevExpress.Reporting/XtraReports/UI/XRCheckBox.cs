// Stand-in for the report control of that name (not rendered): only the members that the parts call.
using System.Drawing;
using System.Drawing.Drawing2D;
namespace DevExpress.XtraReports.UI {
    public partial class XRCheckBox : XRControl {
    }
}
