// Stand-in for the detail band: only the members that the report service calls.
namespace DevExpress.XtraReports.UI {
    public partial class DetailBand : Band {
    }
}
