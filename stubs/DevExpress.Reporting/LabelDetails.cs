// Stand-in for DevExpress `DevExpress.Data.XtraReports.Labels.LabelDetails`: only the members that the parts call.

namespace DevExpress.Data.XtraReports.Labels {
    public partial class LabelDetails {
        public string Name { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public PaperKindData PaperKindData { get; set; }
    }
}
