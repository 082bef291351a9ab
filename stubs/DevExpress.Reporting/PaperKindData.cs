// Stand-in for DevExpress `DevExpress.Data.XtraReports.Labels.PaperKindData`: only the members that the parts call.

namespace DevExpress.Data.XtraReports.Labels {
    public partial class PaperKindData {
        public string Name { get; set; }
    public float Width { get; set; }
    public float Height { get; set; }
    }
}
