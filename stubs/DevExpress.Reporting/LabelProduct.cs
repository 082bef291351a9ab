// Stand-in for DevExpress `DevExpress.Data.XtraReports.Labels.LabelProduct`: only the members that the parts call.

namespace DevExpress.Data.XtraReports.Labels {
    public partial class LabelProduct {
        public string Name { get; set; }
    }
}
