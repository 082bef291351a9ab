// Stand-in for the enum of that name: only the members that the report service calls.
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
