// Stand-in for the table control (not rendered): only the members that the parts call.
namespace DevExpress.XtraReports.UI {
    public partial class XRTable : XRControl {
        public XRControlCollection Rows { get { return Controls; } }
    }
}
