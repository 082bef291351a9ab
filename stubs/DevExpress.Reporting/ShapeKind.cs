// Stand-in for DevExpress `DevExpress.XtraPrinting.ShapeKind`: only the members that the parts call.

namespace DevExpress.XtraPrinting {
    public enum ShapeKind { Rectangle, Ellipse, Line, Arrow, Polygon, Star, Cross, Bracket, Brace }
}
