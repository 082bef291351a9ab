// Stand-in for netDxf's vectors and colours.
namespace netDxf
{
    public struct Vector2
    {
        public Vector2(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }
    }

    public struct Vector3
    {
        public Vector3(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }

    /// <summary>
    /// An AutoCAD colour index; 256 takes the layer's colour.
    /// </summary>
    public class AciColor
    {
        /// <summary>
        /// Takes any index here; netDxf's constructor throws outside 1 to 255.
        /// </summary>
        public AciColor(short index)
        {
            Index = index;
        }

        public short Index { get; private set; }

        public static AciColor ByLayer => new AciColor(256);
        public static AciColor Green => new AciColor(3);
    }
}
