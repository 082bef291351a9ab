// Stand-in for the table row control (not rendered): only the members that the parts call.
namespace DevExpress.XtraReports.UI {
    public partial class XRTableRow : XRControl {
        public XRControlCollection Cells { get { return Controls; } }
    }
}
