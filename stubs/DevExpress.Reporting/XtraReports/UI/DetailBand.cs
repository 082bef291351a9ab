// Stand-in for the detail band: only the members that the parts call.
namespace DevExpress.XtraReports.UI {
    public partial class DetailBand : Band {
    }
}
