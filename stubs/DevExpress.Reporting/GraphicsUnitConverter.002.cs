// Stand-in for DevExpress `DevExpress.XtraPrinting.GraphicsUnitConverter`: only the members that the parts call.

namespace DevExpress.XtraPrinting {
    public static partial class GraphicsUnitConverter {
        public static float Convert(float value, float fromDpi, float toDpi) { return value * toDpi / fromDpi; }
    }
}
