// Stand-in for DevExpress `DevExpress.XtraPrinting.Native.FontStyleHelper`: only the members that the parts call.
using System.Drawing;

namespace DevExpress.XtraPrinting.Native {
    public static partial class FontStyleHelper {
        public static bool IsBold(this FontStyle style) { return (style & FontStyle.Bold) != 0; }
        public static bool IsItalic(this FontStyle style) { return (style & FontStyle.Italic) != 0; }
        public static bool IsUnderline(this FontStyle style) { return (style & FontStyle.Underline) != 0; }
    }
}
