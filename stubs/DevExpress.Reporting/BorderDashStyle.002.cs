// Stand-in for DevExpress `DevExpress.XtraPrinting.BorderDashStyle`: only the members that the parts call.

namespace DevExpress.XtraPrinting {
    public enum BorderDashStyle { Solid, Dash, Dot, DashDot, DashDotDot, Double }
}
