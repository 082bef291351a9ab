// Stand-in for the unit converter of that name: only the members that the parts call.
using System;
using System.Drawing;
namespace DevExpress.XtraPrinting {
    public static partial class GraphicsUnitConverter {
        public static float Convert(float value, float fromDpi, float toDpi) {
            return fromDpi == toDpi ? value : value * toDpi / fromDpi;
        }
        public static int Convert(int value, float fromDpi, float toDpi) {
            return (int)Math.Round(Convert((float)value, fromDpi, toDpi));
        }
        public static SizeF Convert(SizeF value, float fromDpi, float toDpi) {
            return new SizeF(Convert(value.Width, fromDpi, toDpi), Convert(value.Height, fromDpi, toDpi));
        }
        public static PointF Convert(PointF value, float fromDpi, float toDpi) {
            return new PointF(Convert(value.X, fromDpi, toDpi), Convert(value.Y, fromDpi, toDpi));
        }
        public static float Convert(float value, GraphicsUnit fromUnit, GraphicsUnit toUnit) {
            return Convert(value, UnitToDpi(fromUnit), UnitToDpi(toUnit));
        }
        static float UnitToDpi(GraphicsUnit unit) {
            switch(unit) {
                case GraphicsUnit.Document: return 300f;
                case GraphicsUnit.Inch: return 1f;
                case GraphicsUnit.Millimeter: return 25.4f;
                case GraphicsUnit.Point: return 72f;
                default: return 96f;
            }
        }
    }
}
