/*
 * Models a bar as an axis-aligned rectangle around its midline P1 to P2, BarWidth thick, in design
 * units with Y pointing up. Its four edges derive from P1 and its orientation; GetUnitRect packs
 * them into a RectangleF whose Y is the top edge, UnitRect hit-tests in that convention and
 * ScreenUtils maps it to the screen for drawing. P1A and P2A hold the actual cut ends, falling
 * back to P1 and P2, and give ActualLength, which SetNumResult runs through the profile's length
 * formula.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Canvas.DrawTools;
using ProtoBuf;
using System.Linq;
using CydeTo.DataTools;
using CydeTo.Extensions;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 一根水平或竖直的杆件：P1 到 P2 是中线，BarWidth 是型材宽度
    /// </summary>
    [ProtoContract]
    public partial class Bar : DrawObjectBase, IDrawObject, IBar
    {
        public static string ObjectType
        {
            get { return "bar"; }
        }

        public Bar()
        {
            // Only constructors chained through this() get this default; the five-argument
            // constructor below takes its width as given.
            BarWidth = 60;
        }

        public Bar(UnitPoint p1, UnitPoint p2, double barWidth, BarPosition position, IDrawObject owner)
        {
            P1 = p1;
            P2 = p2;
            BarWidth = barWidth;
            Position = position;
            Owner = owner;
        }

        /// <summary>
        /// Tags 1 to 4 belong to this part; the other part of Bar uses 10 to 15.
        /// </summary>
        [ProtoMember(1)]
        public UnitPoint P1 { get; set; }

        [ProtoMember(2)]
        public UnitPoint P2 { get; set; }

        [ProtoMember(3)]
        public double BarWidth { get; set; }

        [ProtoMember(4)]
        public BarPosition Position { get; set; }

        private CydeTo.DataTools.ProfileData m_profileData;

        /// <summary>
        /// 杆件所用的型材；系列还没给它型材时，是一根与杆件同宽的普通型材
        /// </summary>
        public CydeTo.DataTools.ProfileData ProfileData
        {
            // The placeholder is built once, from BarWidth at the first read; a later BarWidth
            // change leaves it as it was.
            get { return m_profileData ?? (m_profileData = new CydeTo.DataTools.ProfileData { ProfileWidth = BarWidth }); }
            set { m_profileData = value; }
        }

        private UnitPoint? m_p1A, m_p2A;

        /// <summary>
        /// 实际(下料)端点；没有另设时就是 P1、P2
        /// </summary>
        public UnitPoint P1A
        {
            // While unset, the actual end follows P1, so moving P1 moves it too; once set it no
            // longer does.
            get { return m_p1A ?? P1; }
            set { m_p1A = value; }
        }

        public UnitPoint P2A
        {
            get { return m_p2A ?? P2; }
            set { m_p2A = value; }
        }

        public IDrawObject Owner { get; set; }

        /// <summary>
        /// Each list holds what grew against that side of the bar; the mullion lists and
        /// AllGrowables read them.
        /// </summary>
        public List<IGrowableDrawObject> UpGrowables { get; } = new List<IGrowableDrawObject>();
        public List<IGrowableDrawObject> DownGrowables { get; } = new List<IGrowableDrawObject>();
        public List<IGrowableDrawObject> LeftGrowables { get; } = new List<IGrowableDrawObject>();
        public List<IGrowableDrawObject> RightGrowables { get; } = new List<IGrowableDrawObject>();

        public bool IsHorizontal()
        {
            // Ties count as horizontal, so a bar whose P1 equals P2, as right after
            // InitializeFromModel, is horizontal.
            return Math.Abs(P2.X - P1.X) >= Math.Abs(P2.Y - P1.Y);
        }

        public bool IsVertical()
        {
            return !IsHorizontal();
        }

        public double Left
        {
            // Edges across the bar use P1 only, taking the bar as truly horizontal or vertical: a
            // vertical bar from (100,0) to (100,500) with BarWidth 60 has Left 70, Right 130,
            // Bottom 0, Top 500.
            get { return IsHorizontal() ? Math.Min(P1.X, P2.X) : P1.X - BarWidth / 2; }
        }

        public double Right
        {
            get { return IsHorizontal() ? Math.Max(P1.X, P2.X) : P1.X + BarWidth / 2; }
        }

        public double Bottom
        {
            get { return IsHorizontal() ? P1.Y - BarWidth / 2 : Math.Min(P1.Y, P2.Y); }
        }

        public double Top
        {
            get { return IsHorizontal() ? P1.Y + BarWidth / 2 : Math.Max(P1.Y, P2.Y); }
        }

        /// <summary>
        /// These give the drawn edges, the same as Left to Bottom; ClosedObjectLite.GrowToContainer
        /// reads them for its actual corners.
        /// </summary>
        public double LeftA { get { return Left; } }
        public double RightA { get { return Right; } }
        public double TopA { get { return Top; } }
        public double BottomA { get { return Bottom; } }

        public double Length
        {
            get { return HitUtil.Distance(P1, P2); }
        }

        /// <summary>
        /// Uses the actual ends, so it differs from Length once P1A or P2A has been set apart from
        /// P1 or P2.
        /// </summary>
        public double ActualLength
        {
            get { return HitUtil.Distance(P1A, P2A); }
        }

        /// <summary>
        /// 设计单位的矩形：X 是左边，Y 是上边
        /// </summary>
        public RectangleF GetUnitRect()
        {
            // Height is Top minus Bottom, so RectangleF.Bottom is not the bar's lower edge; the
            // vertical bar above gives X 70, Y 500, width 60, height 500.
            return new RectangleF((float)Left, (float)Top, (float)(Right - Left), (float)(Top - Bottom));
        }

        public virtual string Id
        {
            get { return ObjectType; }
        }

        public UnitPoint RepeatStartingPoint
        {
            get { return P1; }
        }

        public override void InitializeFromModel(ICanvas canvas, UnitPoint point, DrawingLayer layer, ISnapPoint snap)
        {
            Width = layer.Width;
            Color = layer.Color;
            P1 = P2 = point;
        }

        public virtual IDrawObject Clone()
        {
            var clone = new Bar(P1, P2, BarWidth, Position, Owner);
            clone.Copy(this);
            return clone;
        }

        public virtual bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            // Points on the edges count as inside.
            return point.X >= Left && point.X <= Right && point.Y >= Bottom && point.Y <= Top;
        }

        public virtual bool ObjectInRectangle(ICanvas canvas, RectangleF rect, bool anyPoint)
        {
            return UnitRect.InRect(rect, GetUnitRect(), anyPoint);
        }

        public virtual void Draw(ICanvas canvas, RectangleF unitrect)
        {
            // Fill first, then the outline on top; a highlighted bar fills sky blue, and a
            // selected one is outlined with the shared selection pen instead of its own colour and
            // width.
            RectangleF rc = ScreenUtils.ToScreen(canvas, GetUnitRect());
            canvas.Graphics.FillRectangle(Highlighted ? Brushes.LightSkyBlue : Brushes.Gainsboro, rc);
            Pen pen = Selected ? DrawUtils.SelectedPen : canvas.CreatePen(Color, Width);
            canvas.Graphics.DrawRectangle(pen, rc.X, rc.Y, rc.Width, rc.Height);
        }

        public RectangleF GetBoundingRect(ICanvas canvas)
        {
            return ScreenUtils.ToScreen(canvas, GetUnitRect());
        }

        public void OnMouseMove(ICanvas canvas, UnitPoint point)
        {
        }

        public virtual eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            // Placing a bar takes one click: the first mouse-down reports the object as done.
            return eDrawObjectMouseDown.Done;
        }

        public void OnMouseUp(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
        }

        public void OnKeyDown(ICanvas canvas, KeyEventArgs e)
        {
        }

        public INodePoint NodePoint(ICanvas canvas, UnitPoint point)
        {
            return null;
        }

        public virtual ISnapPoint SnapPoint(ICanvas canvas, UnitPoint point, List<IDrawObject> otherobj, Type[] runningsnaptypes, Type usersnaptype)
        {
            return null;
        }

        public virtual void Move(UnitPoint offset)
        {
            // The actual ends move first: an unset P1A reads as P1, so moving P1 first would shift
            // that end twice, e.g. P1 at 0 with offset 10 would leave P1A at 20. Moving them also
            // sets them, so from then on they no longer follow P1 and P2.
            P1A = P1A.Move(offset.X, offset.Y);
            P2A = P2A.Move(offset.X, offset.Y);
            P1 = P1.Move(offset.X, offset.Y);
            P2 = P2.Move(offset.X, offset.Y);
        }

        public virtual string GetInfoAsString()
        {
            // Length is the drawn length, shown to one decimal place at most.
            return string.Format("{0}: {1} - {2}, {3:0.#}", Id, P1.PosAsString(), P2.PosAsString(), Length);
        }
    }

    /// <summary>
    /// 设计单位矩形(Y 是上边)的包含与相交
    /// </summary>
    internal static class UnitRect
    {
        public static bool Contains(RectangleF r, UnitPoint p)
        {
            // Y-up rectangle: r.Top is the upper edge and r.Top - r.Height the lower; edges are
            // inclusive.
            return p.X >= r.Left && p.X <= r.Right && p.Y <= r.Top && p.Y >= r.Top - r.Height;
        }

        public static bool InRect(RectangleF selection, RectangleF obj, bool anyPoint)
        {
            // Full containment is checked first; a partial overlap counts only when anyPoint is
            // set.
            bool inside = obj.Left >= selection.Left && obj.Right <= selection.Right && obj.Top <= selection.Top && obj.Top - obj.Height >= selection.Top - selection.Height;
            if (inside || !anyPoint) return inside;
            // Overlap on both axes: a selection spanning X 0 to 50 and Y 0 to 100 picks up an
            // object spanning X 40 to 60 at the same heights, though it is not inside.
            return obj.Left <= selection.Right && obj.Right >= selection.Left && obj.Top >= selection.Top - selection.Height && obj.Top - obj.Height <= selection.Top;
        }
    }
}

namespace Canvas.MyDrawTools
{
    public partial class Bar
    {
        /// <summary>
        /// 杆件外轮廓的四个角
        /// </summary>
        public BarVertexs BarVertexs
        {
            // Corners from the drawn edges in the order left-bottom, left-top, right-top,
            // right-bottom, built fresh on every read.
            get { return new BarVertexs(new UnitPoint(Left, Bottom), new UnitPoint(Left, Top), new UnitPoint(Right, Top), new UnitPoint(Right, Bottom)); }
        }
    }

    public class BarVertexs
    {
        public BarVertexs(UnitPoint lb, UnitPoint lt, UnitPoint rt, UnitPoint rb)
        {
            LBVertex = lb;
            LTVertex = lt;
            RTVertex = rt;
            RBVertex = rb;
        }

        public UnitPoint LBVertex { get; }
        public UnitPoint LTVertex { get; }
        public UnitPoint RTVertex { get; }
        public UnitPoint RBVertex { get; }
    }
}

namespace Canvas.MyDrawTools
{
    // The bill of materials' view of a bar: its kind and use (by default those of its profile and its owner), its
    // cut, its mark, its length formula as worked out by SetNumResult, and the mullions docked to it.
    public partial class Bar
    {
        /// <summary>
        /// Null means not set, so the getters below fall back to derived values; setting a value
        /// overrides them.
        /// </summary>
        private BarType? m_barType;
        private BomUsage? m_barUsage;
        private string m_cutDesc;

        /// <summary>
        /// What the bar belongs to: a screen leaf's, a leaf's or else the frame's.
        /// </summary>
        public BomUsage BarUsage
        {
            // The ScreenLeaf test comes before the Leaf test; any other owner, null included,
            // counts as Frame.
            get { return m_barUsage ?? (Owner is ScreenLeaf ? BomUsage.ScreenLeaf : Owner is Leaf ? BomUsage.Leaf : BomUsage.Frame); }
            set { m_barUsage = value; }
        }

        /// <summary>
        /// The cut of the bar's two ends, from its cut condition unless one is set.
        /// </summary>
        public string CutDesc
        {
            // Worked out again on each read while no value has been set.
            get { return m_cutDesc ?? BarCutCondition.CutCondition(this); }
            set { m_cutDesc = value; }
        }

        public bool IsArc { get; set; }

        public string ProcessingCache { get; set; }

        public bool FormulaValid { get; set; } = true;

        public string FormulaValidJson { get; set; }

        public List<IGrowableDrawObject> AllGrowables
        {
            // A fresh list on each read; Distinct keeps an object that grew against several sides
            // only once.
            get { return UpGrowables.Concat(DownGrowables).Concat(LeftGrowables).Concat(RightGrowables).Distinct().ToList(); }
        }

        public List<Mullion> UpMullions
        {
            // Each read builds a new filtered list, so adding to it does not register a mullion
            // with the bar.
            get { return UpGrowables.OfType<Mullion>().ToList(); }
        }

        public List<Mullion> DownMullions
        {
            get { return DownGrowables.OfType<Mullion>().ToList(); }
        }

        public List<Mullion> LeftMullions
        {
            get { return LeftGrowables.OfType<Mullion>().ToList(); }
        }

        public List<Mullion> RightMullions
        {
            get { return RightGrowables.OfType<Mullion>().ToList(); }
        }

        /// <summary>
        /// Works out the bar's cut length by its profile's length formula (主料 is the drawn length); without a
        /// formula the length is the drawn one. A formula that fails leaves the bar marked invalid, with the error.
        /// </summary>
        public void SetNumResult(Compiler compiler)
        {
            // With no usable formula the cut length is the actual length, e.g. 1500.456 becomes
            // 1500.46, and the compiler is not used.
            var formula = ProfileData == null ? null : ProfileData.length_formula;
            if (string.IsNullOrWhiteSpace(formula))
            {
                FormulaString = ActualLength.ToString("0.##");
                FormulaTooltip = FormulaString + "（" + Position.GetDescription() + "）";
                FormulaValid = true;
                return;
            }
            // 主料 is bound to the actual length before evaluation, so a formula such as 主料-45-45
            // sees it; the compiler must be non-null on this path.
            compiler.Produce("主料", ActualLength);
            FormulaTooltip = formula;
            try
            {
                FormulaString = compiler.ParseExpression(formula);
                Convert.ToDouble(compiler.ParseValue(formula));
                FormulaValid = true;
                FormulaValidJson = null;
            }
            catch (Exception e)
            {
                FormulaValid = false;
                // The error record is JSON with formula and error fields, keeping the formula next
                // to the exception message.
                FormulaValidJson = Newtonsoft.Json.JsonConvert.SerializeObject(new { formula, error = e.Message });
            }
        }
    }
}
