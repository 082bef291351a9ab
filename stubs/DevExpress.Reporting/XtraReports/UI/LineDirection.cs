// Stand-in for the enum of that name: only the members that the parts call.
namespace DevExpress.XtraReports.UI {
    public enum LineDirection {
        Horizontal,
        Vertical,
        Slant,
        BackSlant
    }
}
