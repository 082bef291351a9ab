// Stand-in for netDxf's entities: lines, circles, arcs and aligned dimensions, each writing its own DXF groups.
using System;
using System.Collections.Generic;
using netDxf.Tables;

namespace netDxf.Entities
{
    /// <summary>
    /// Lines, circles, arcs and aligned dimensions that each write their own DXF groups through the
    /// writer, and a dimension, when collected, registers its style and a drawn block with the
    /// document; in netDxf the document's writer writes every entity, and its EntityObject also
    /// carries a layer, lineweight, transparency and normal, which this stub lacks.
    /// </summary>
    public abstract class EntityObject
    {
        public AciColor Color { get; set; } = AciColor.ByLayer;
        public LineType LineType { get; set; } = LineType.ByLayer;

        internal abstract string DxfName { get; }

        internal abstract void WriteData(DxfWriter w);

        internal virtual void Collect(DxfDocument doc)
        {
            doc.Use(LineType);
        }

        internal void Write(DxfWriter w, string owner)
        {
            w.EntityStart(DxfName, owner);
            if (LineType != null && LineType.Name != "ByLayer")
                w.Write(6, LineType.Name);
            if (Color != null && Color.Index != 256)
                w.Write(62, Color.Index);
            WriteData(w);
        }
    }

    public class Line : EntityObject
    {
        public Line()
        {
        }

        public Line(Vector3 startPoint, Vector3 endPoint)
        {
            StartPoint = startPoint;
            EndPoint = endPoint;
        }

        public Vector3 StartPoint { get; set; }
        public Vector3 EndPoint { get; set; }

        internal override string DxfName => "LINE";

        internal override void WriteData(DxfWriter w)
        {
            w.Write(100, "AcDbLine");
            w.WritePoint(10, StartPoint);
            w.WritePoint(11, EndPoint);
        }
    }

    public class Circle : EntityObject
    {
        public Vector3 Center { get; set; }
        public double Radius { get; set; } = 1;

        internal override string DxfName => "CIRCLE";

        internal override void WriteData(DxfWriter w)
        {
            w.Write(100, "AcDbCircle");
            w.WritePoint(10, Center);
            w.Write(40, Radius);
        }
    }

    /// <summary>
    /// An arc from StartAngle to EndAngle, in degrees counter-clockwise.
    /// </summary>
    public class Arc : EntityObject
    {
        public Vector3 Center { get; set; }
        public double Radius { get; set; } = 1;
        public double StartAngle { get; set; }
        public double EndAngle { get; set; } = 180;

        internal override string DxfName => "ARC";

        internal override void WriteData(DxfWriter w)
        {
            w.Write(100, "AcDbCircle");
            w.WritePoint(10, Center);
            w.Write(40, Radius);
            w.Write(100, "AcDbArc");
            w.Write(50, StartAngle);
            w.Write(51, EndAngle);
        }
    }

    /// <summary>
    /// A dimension of the distance between two points, drawn parallel to them at the given offset
    /// (positive to the left of the direction from the first point to the second).
    /// </summary>
    public class AlignedDimension : EntityObject
    {
        public AlignedDimension(Vector2 firstPoint, Vector2 secondPoint, double offset, DimensionStyle style)
        {
            FirstReferencePoint = firstPoint;
            SecondReferencePoint = secondPoint;
            Offset = offset;
            Style = style ?? DimensionStyle.Default;
        }

        public Vector2 FirstReferencePoint { get; set; }
        public Vector2 SecondReferencePoint { get; set; }
        public double Offset { get; set; }
        public DimensionStyle Style { get; set; }

        public double Measurement
        {
            get
            {
                double dx = SecondReferencePoint.X - FirstReferencePoint.X, dy = SecondReferencePoint.Y - FirstReferencePoint.Y;
                return Math.Sqrt(dx * dx + dy * dy);
            }
        }

        internal string BlockName { get; set; }

        internal override string DxfName => "DIMENSION";

        internal override void Collect(DxfDocument doc)
        {
            base.Collect(doc);
            doc.Use(Style);
            BlockName = doc.AddDimensionBlock(this);
        }

        internal string Text()
        {
            // The number always has four decimals (trailing zeros dropped when the style
            // suppresses them), whereas netDxf rounds it to the style's length precision.
            var value = Style.SuppressLinearTrailingZeros
                ? Measurement.ToString("0.####", System.Globalization.CultureInfo.InvariantCulture)
                : Measurement.ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture);
            return string.IsNullOrEmpty(Style.DIMPOST) ? value
                : Style.DIMPOST.Contains("<>") ? Style.DIMPOST.Replace("<>", value) : value + Style.DIMPOST;
        }

        // Points of the dimension line: the reference points moved by the offset along the normal
        private void DimLine(out Vector3 a, out Vector3 b, out double angle)
        {
            double dx = SecondReferencePoint.X - FirstReferencePoint.X, dy = SecondReferencePoint.Y - FirstReferencePoint.Y;
            double length = Math.Sqrt(dx * dx + dy * dy);
            double nx = length == 0 ? 0 : -dy / length * Offset, ny = length == 0 ? Offset : dx / length * Offset;
            a = new Vector3(FirstReferencePoint.X + nx, FirstReferencePoint.Y + ny, 0);
            b = new Vector3(SecondReferencePoint.X + nx, SecondReferencePoint.Y + ny, 0);
            angle = Math.Atan2(dy, dx) * 180 / Math.PI;
        }

        /// <summary>
        /// The drawing of the dimension: two extension lines, the dimension line and its text
        /// </summary>
        internal IEnumerable<EntityObject> Block()
        {
            // The block has only the two extension lines, the dimension line and the text, with no
            // arrowheads or ticks and no extension-line offset or extension, unlike the block
            // netDxf builds.
            Vector3 a, b;
            double angle;
            DimLine(out a, out b, out angle);
            yield return new Line(new Vector3(FirstReferencePoint.X, FirstReferencePoint.Y, 0), a) { Color = Color };
            yield return new Line(new Vector3(SecondReferencePoint.X, SecondReferencePoint.Y, 0), b) { Color = Color };
            yield return new Line(a, b) { Color = Color };
            yield return new Text(Text(), new Vector3((a.X + b.X) / 2, (a.Y + b.Y) / 2, 0), Style.DIMTXT, angle, Style.DIMTXSTY.Name) { Color = Color };
        }

        internal override void WriteData(DxfWriter w)
        {
            Vector3 a, b;
            double angle;
            DimLine(out a, out b, out angle);
            w.Write(100, "AcDbDimension");
            w.Write(2, BlockName);
            w.WritePoint(10, b);
            w.WritePoint(11, new Vector3((a.X + b.X) / 2, (a.Y + b.Y) / 2, 0));
            w.Write(70, (short)(1 | 32));
            w.Write(42, Measurement);
            w.Write(3, Style.Name);
            w.Write(100, "AcDbAlignedDimension");
            w.WritePoint(13, new Vector3(FirstReferencePoint.X, FirstReferencePoint.Y, 0));
            w.WritePoint(14, new Vector3(SecondReferencePoint.X, SecondReferencePoint.Y, 0));
        }
    }

    /// <summary>
    /// A line of text centred on its point (used in dimension blocks)
    /// </summary>
    internal class Text : EntityObject
    {
        public Text(string value, Vector3 position, double height, double rotation, string style)
        {
            Value = value;
            Position = position;
            Height = height;
            Rotation = rotation;
            Style = style;
        }

        public string Value { get; }
        public Vector3 Position { get; }
        public double Height { get; }
        public double Rotation { get; }
        public string Style { get; }

        internal override string DxfName => "TEXT";

        internal override void WriteData(DxfWriter w)
        {
            w.Write(100, "AcDbText");
            w.WritePoint(10, Position);
            w.Write(40, Height);
            w.Write(1, Value);
            w.Write(50, Rotation);
            w.Write(7, Style);
            w.Write(72, (short)1);
            w.WritePoint(11, Position);
            w.Write(100, "AcDbText");
        }
    }
}
