// Stand-in for the enum of that name: only the members that the parts call.
namespace DevExpress.XtraPrinting {
    public enum BorderDashStyle {
        Solid,
        Dash,
        Dot,
        DashDot,
        DashDotDot,
        Double
    }
}
