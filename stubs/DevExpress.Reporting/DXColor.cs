// Stand-in for DevExpress `DevExpress.Utils.DXColor`: only the members that the parts call.
using System.Drawing;

namespace DevExpress.Utils {
    public static partial class DXColor {
        public static Color FromArgb(int argb) { return Color.FromArgb(argb); }
        public static Color FromArgb(int a, int r, int g, int b) { return Color.FromArgb(a, r, g, b); }
        public static int ToArgb(Color color) { return color.ToArgb(); }
    }
}
