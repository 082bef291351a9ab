// Stand-in for netDxf's table objects: line types, text styles and dimension styles.
namespace netDxf.Tables
{
    public abstract class TableObject
    {
        /// <summary>
        /// Takes any name, null or empty too; netDxf's table objects throw for a null or empty name
        /// or for one holding characters that DXF table names do not allow.
        /// </summary>
        protected TableObject(string name)
        {
            Name = name;
        }

        public string Name { get; protected set; }

        public abstract object Clone(string newName);
    }

    /// <summary>
    /// A line type; an empty pattern draws a continuous line. Pattern lengths: dashes positive, gaps negative.
    /// </summary>
    public class LineType : TableObject
    {
        public LineType(string name, string description = "") : base(name)
        {
            Description = description;
        }

        public string Description { get; set; }
        public double[] Segments { get; set; } = new double[0];

        public static LineType ByLayer => new LineType("ByLayer");
        public static LineType Continuous => new LineType("Continuous", "Solid line");
        public static LineType Dashed => new LineType("Dashed", "Dashed __ __ __ __ __ __ __ __ __ __ __ __ __ _") { Segments = new[] { 0.5, -0.25 } };

        public override object Clone(string newName)
        {
            return new LineType(newName, Description) { Segments = (double[])Segments.Clone() };
        }
    }

    public class TextStyle : TableObject
    {
        public TextStyle(string name, string font = "txt") : base(name)
        {
            FontFile = font;
        }

        public string FontFile { get; set; }
        /// <summary>
        /// 0 lets each text set its own height
        /// </summary>
        public double Height { get; set; }
        public bool IsVertical { get; set; }

        public static TextStyle Default => new TextStyle("Standard");

        public override object Clone(string newName)
        {
            return new TextStyle(newName, FontFile) { Height = Height, IsVertical = IsVertical };
        }
    }

    public class DimensionStyle : TableObject
    {
        public DimensionStyle(string name) : base(name)
        {
        }

        /// <summary>
        /// Text of the measurement, "&lt;&gt;" standing for the measured value
        /// </summary>
        public string DIMPOST { get; set; } = "<>";
        public double DIMTXT { get; set; } = 2.5;
        public TextStyle DIMTXSTY { get; set; } = TextStyle.Default;
        public bool SuppressLinearTrailingZeros { get; set; }

        public static DimensionStyle Default => new DimensionStyle("Standard");

        public override object Clone(string newName)
        {
            return new DimensionStyle(newName)
            {
                DIMPOST = DIMPOST,
                DIMTXT = DIMTXT,
                DIMTXSTY = (TextStyle)DIMTXSTY.Clone(DIMTXSTY.Name),
                SuppressLinearTrailingZeros = SuppressLinearTrailingZeros
            };
        }
    }
}
