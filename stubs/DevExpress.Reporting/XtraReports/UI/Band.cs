// Stand-in for the report band base: only the members that the report service calls.
namespace DevExpress.XtraReports.UI {
    public partial class Band : XRControl {
    }
}
