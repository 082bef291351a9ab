// Stand-in for DevExpress `DevExpress.XtraReports.UI.LineDirection`: only the members that the parts call.

namespace DevExpress.XtraReports.UI {
    public enum LineDirection { Horizontal, Vertical, Slant, BackSlant }
}
