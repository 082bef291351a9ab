/*
 * Draws straight two-point lines, a multi-point cutting polyline built on them, and a flower edge
 * that behaves like a plain line. A line is drawn interactively: InitializeFromModel puts both
 * ends at the press point, OnMouseMove drags P2, and OnMouseDown fixes P2, using the snap point
 * when there is one, and finishes. Hit tests, snapping, the bounding box and the transforms all
 * work on P1 and P2. XML output writes the [XmlSerializable] properties through XmlUtil.
 * CuttingCurve keeps a list of points and resets P1 and P2 to its first and last points after
 * loading and after every transform, so the inherited logic follows the curve's ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Xml;
using Canvas;
using Canvas.DrawTools;
using ProtoBuf;

namespace GridCanvas
{
    /// <summary>
    /// 线段：两点画成
    /// </summary>
    [ProtoContract]
    public class Line : DrawObjectBase, IDrawObject, IEdgeInterface, ITransform, ISerialize
    {
        public static string ObjectType
        {
            get { return "line"; }
        }

        public Line()
        {
        }

        public Line(UnitPoint p1, UnitPoint p2)
        {
            P1 = p1;
            P2 = p2;
        }

        [ProtoMember(1), XmlSerializable]
        public UnitPoint P1 { get; set; }

        [ProtoMember(2), XmlSerializable]
        public UnitPoint P2 { get; set; }

        /// <summary>
        /// Takes the minimum X and Y separately, so the result may be neither end: a line from
        /// (0,10) to (10,0) gives (0,0).
        /// </summary>
        public UnitPoint LeftBottomPoint
        {
            get { return new UnitPoint(Math.Min(P1.X, P2.X), Math.Min(P1.Y, P2.Y)); }
        }

        public UnitPoint RightTopPoint
        {
            get { return new UnitPoint(Math.Max(P1.X, P2.X), Math.Max(P1.Y, P2.Y)); }
        }

        /// <summary>
        /// Subclasses override this, because ObjectType is static and hidden with new, and
        /// GetObjectData names the XML element after Id.
        /// </summary>
        public virtual string Id
        {
            get { return ObjectType; }
        }

        public override void InitializeFromModel(ICanvas canvas, UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            P1 = P2 = point;
            Width = layer.Width;
            Color = layer.Color;
            Layer = layer;
        }

        /// <summary>
        /// Creating the runtime type means a subclass with a parameterless constructor clones as
        /// itself. Subclasses then copy their own extra fields.
        /// </summary>
        public virtual IDrawObject Clone()
        {
            var line = (Line)Activator.CreateInstance(GetType());
            line.Copy(this);
            line.P1 = P1;
            line.P2 = P2;
            return line;
        }

        /// <summary>
        /// Hit tolerance in units. Without a canvas it is Width, but at least 1. With a canvas it
        /// is the larger of 4 screen units converted to units and half the Width. For example,
        /// ToUnit(4)=2 and Width 6 give 3.
        /// </summary>
        protected float Threshold(ICanvas canvas)
        {
            return canvas == null ? Math.Max(Width, 1) : (float)Math.Max(canvas.ToUnit(4), Width / 2);
        }

        public virtual bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            return HitUtil.IsPointInLine(P1, P2, point, Threshold(canvas));
        }

        public virtual bool ObjectInRectangle(ICanvas canvas, RectangleF rect, bool anyPoint)
        {
            // With anyPoint set, touching the rectangle is enough; otherwise the whole box spanned
            // by P1 and P2 must lie inside it.
            return anyPoint ? HitUtil.LineIntersectWithRect(P1, P2, rect) : rect.Contains(ScreenUtils.GetRect(P1, P2, 0));
        }

        public virtual void Draw(ICanvas canvas, RectangleF unitrect)
        {
            Pen pen = Selected ? DrawUtils.SelectedPen : canvas.CreatePen(Color, Width);
            canvas.DrawLine(canvas, pen, P1, P2);
        }

        public virtual RectangleF GetBoundingRect(ICanvas canvas)
        {
            // The top-left corner uses min X and max Y, because Y is the top edge of a rectangle
            // in unit space.
            return ScreenUtils.ToScreen(canvas, ScreenUtils.GetRect(Math.Min(P1.X, P2.X), Math.Max(P1.Y, P2.Y), Math.Abs(P2.X - P1.X), Math.Abs(P2.Y - P1.Y)));
        }

        public virtual void OnMouseMove(ICanvas canvas, UnitPoint point)
        {
            P2 = point;
        }

        /// <summary>
        /// A single press finishes the line, so no further mouse steps follow.
        /// </summary>
        public virtual eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            P2 = snappoint?.SnapPoint ?? point;
            return eDrawObjectMouseDown.Done;
        }

        public void OnMouseUp(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
        }

        public void OnKeyDown(ICanvas canvas, KeyEventArgs e)
        {
        }

        /// <summary>
        /// A repeated draw continues from this line's P2.
        /// </summary>
        public UnitPoint RepeatStartingPoint
        {
            get { return P2; }
        }

        public INodePoint NodePoint(ICanvas canvas, UnitPoint point)
        {
            return null;
        }

        /// <summary>
        /// Snaps only to the two ends, checking P1 first, within the same tolerance used for hit
        /// testing.
        /// </summary>
        public ISnapPoint SnapPoint(ICanvas canvas, UnitPoint point, List<IDrawObject> otherobj, Type[] runningsnaptypes, Type usersnaptype)
        {
            foreach (var p in new[] { P1, P2 })
                if (HitUtil.PointInPoint(p, point, Threshold(canvas)))
                    return new VertextSnapPoint(canvas, this, p);
            return null;
        }

        public virtual void Move(UnitPoint offset)
        {
            P1 = P1.Move(offset);
            P2 = P2.Move(offset);
        }

        public virtual void Rotate(UnitPoint pivot, double angle)
        {
            P1 = MathAlgorithm.Rotate(P1, pivot, angle);
            P2 = MathAlgorithm.Rotate(P2, pivot, angle);
        }

        public virtual void FlipHorizontal(UnitPoint pivot)
        {
            P1 = MathAlgorithm.FlipHorizontal(P1, pivot);
            P2 = MathAlgorithm.FlipHorizontal(P2, pivot);
        }

        public virtual void FlipVertical(UnitPoint pivot)
        {
            P1 = MathAlgorithm.FlipVertical(P1, pivot);
            P2 = MathAlgorithm.FlipVertical(P2, pivot);
        }

        /// <summary>
        /// Shows the id, both end positions and the length to 4 decimals.
        /// </summary>
        public string GetInfoAsString()
        {
            return string.Format("{0}@{1} - {2} L={3:f4}", Id, P1.PosAsString(), P2.PosAsString(), HitUtil.Distance(P1, P2));
        }

        /// <summary>
        /// Writes one element named after Id, with the marked properties as attributes.
        /// </summary>
        public virtual void GetObjectData(XmlWriter wr)
        {
            wr.WriteStartElement(Id);
            XmlUtil.WriteProperties(this, wr);
            wr.WriteEndElement();
        }

        public virtual void AfterSerializedIn()
        {
        }
    }

    /// <summary>
    /// 切割线：格条在花件处沿这条折线切断
    /// </summary>
    [ProtoContract]
    public class CuttingCurve : Line
    {
        public new static string ObjectType
        {
            get { return "cuttingCurve"; }
        }

        /// <summary>
        /// The full polyline; P1 and P2 only mirror its first and last entries.
        /// </summary>
        [ProtoMember(1)]
        public List<UnitPoint> Points { get; set; } = new List<UnitPoint>();

        public override string Id
        {
            get { return ObjectType; }
        }

        /// <summary>
        /// 读入元素下各个 point 子元素的 x、y
        /// </summary>
        public void LoadContent(XmlElement el)
        {
            // Only point children whose x and y both parse as invariant-culture numbers are kept;
            // any other child is skipped without an error.
            Points.Clear();
            foreach (XmlElement pt in el.ChildNodes.OfType<XmlElement>())
            {
                double x, y;
                if (pt.Name == "point" && double.TryParse(pt.GetAttribute("x"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out x)
                    && double.TryParse(pt.GetAttribute("y"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out y))
                    Points.Add(new UnitPoint(x, y));
            }
            SyncEnds();
        }

        /// <summary>
        /// Writes the points as child elements instead of the base attributes, the shape that
        /// LoadContent reads back.
        /// </summary>
        public override void GetObjectData(XmlWriter wr)
        {
            wr.WriteStartElement(Id);
            foreach (var p in Points)
            {
                wr.WriteStartElement("point");
                wr.WriteAttributeString("x", p.X.ToString(System.Globalization.CultureInfo.InvariantCulture));
                wr.WriteAttributeString("y", p.Y.ToString(System.Globalization.CultureInfo.InvariantCulture));
                wr.WriteEndElement();
            }
            wr.WriteEndElement();
        }

        /// <summary>
        /// An empty list leaves both ends unchanged, and a single point makes P1 equal to P2.
        /// </summary>
        private void SyncEnds()
        {
            if (Points.Count == 0) return;
            base.P1 = Points[0];
            base.P2 = Points[Points.Count - 1];
        }

        /// <summary>
        /// Builds a new transformed list and then resets the ends, so hit tests, snapping and the
        /// bounding box, which use P1 and P2, follow the curve.
        /// </summary>
        private void Map(Func<UnitPoint, UnitPoint> f)
        {
            Points = Points.ConvertAll(p => f(p));
            SyncEnds();
        }

        /// <summary>
        /// The clone gets its own list, so transforming one curve does not change the other's
        /// points.
        /// </summary>
        public override IDrawObject Clone()
        {
            var curve = (CuttingCurve)base.Clone();
            curve.Points = new List<UnitPoint>(Points);
            return curve;
        }

        /// <summary>
        /// Draws each consecutive pair of points; fewer than two points draw nothing.
        /// </summary>
        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            Pen pen = Selected ? DrawUtils.SelectedPen : canvas.CreatePen(Color, Width);
            for (int i = 1; i < Points.Count; i++)
                canvas.DrawLine(canvas, pen, Points[i - 1], Points[i]);
        }

        /// <summary>
        /// Each transform goes through Map, because the inherited versions would move only P1 and
        /// P2.
        /// </summary>
        public override void Move(UnitPoint offset) { Map(p => p.Move(offset)); }
        public override void Rotate(UnitPoint pivot, double angle) { Map(p => MathAlgorithm.Rotate(p, pivot, angle)); }
        public override void FlipHorizontal(UnitPoint pivot) { Map(p => MathAlgorithm.FlipHorizontal(p, pivot)); }
        public override void FlipVertical(UnitPoint pivot) { Map(p => MathAlgorithm.FlipVertical(p, pivot)); }
    }
}

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 花件的外缘：画出，但不算进花件的外框
    /// </summary>
    [ProtoContract]
    public class Edge : GridCanvas.Line
    {
        public new static string ObjectType
        {
            get { return "edge"; }
        }

        /// <summary>
        /// Only the Id differs, so an Edge has its own XML element name but draws, hit-tests and
        /// transforms exactly like a Line.
        /// </summary>
        public override string Id
        {
            get { return ObjectType; }
        }
    }
}
