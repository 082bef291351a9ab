// Stand-in for the enum of that name: only the members that the parts call.
namespace DevExpress.XtraPrinting {
    public enum TextAlignment {
        TopLeft,
        TopCenter,
        TopRight,
        TopJustify,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        MiddleJustify,
        BottomLeft,
        BottomCenter,
        BottomRight,
        BottomJustify
    }
}
