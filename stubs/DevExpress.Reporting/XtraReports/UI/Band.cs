// Stand-in for the report band base: only the members that the parts call.
namespace DevExpress.XtraReports.UI {
    public partial class Band : XRControl {
    }
}
