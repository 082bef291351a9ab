/*
 * Models a grid bar as a thick line with a Guid, width, direction, locator, and runtime lists of
 * the glasses and flowers it touches. OnMouseDown returns Continue, so drawing stays open, and
 * TryAutoExpand stretches the bar across the frame. BreakByFlower shortens the bar around a flower
 * and may return a far piece for the caller to add. Param and At convert between points and
 * positions along P1→P2, which the breaking logic uses to sort glasses between pieces. Only the
 * ProtoMember fields are serialized; the docking lists are not.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Canvas;
using Canvas.DrawTools;
using GridCanvas.MyDrawTools;
using ProtoBuf;

namespace GridCanvas
{
    /// <summary>
    /// 格条：玻璃里的一根条，P1 起 P2 止(EndPoint)，横条的 Locator.Row、竖条的 Locator.Col 是它所贴的那排玻璃
    /// </summary>
    [ProtoContract]
    public class GridBar : Line
    {
        public new static string ObjectType
        {
            get { return "GridBar"; }
        }

        /// <summary>
        /// Every bar starts with a fresh 32-hex-digit Guid, also when built through the second
        /// constructor, which chains to this one.
        /// </summary>
        public GridBar()
        {
            Guid = System.Guid.NewGuid().ToString("N");
            BarWidth = 20;
            DirType = BarDirType.Normal;
            Locator = new Locator(-1, -1);
        }

        public GridBar(UnitPoint p1, UnitPoint p2, double barWidth, BarDirType dirType, Locator locator) : this()
        {
            P1 = p1;
            P2 = p2;
            BarWidth = barWidth;
            DirType = dirType;
            Locator = locator;
        }

        public override string Id
        {
            get { return ObjectType; }
        }

        [ProtoMember(1)]
        public string Guid { get; set; }

        [ProtoMember(2)]
        public double BarWidth { get; set; }

        [ProtoMember(3)]
        public BarDirType DirType { get; set; }

        [ProtoMember(4)]
        public Locator Locator { get; set; }

        /// <summary>
        /// 任意方向的格条与水平线的角度(度)
        /// </summary>
        [ProtoMember(5)]
        public double NormalBarAngle { get; set; }

        /// <summary>
        /// P1 所落在的格条，和 P1 在那根格条上离它 P2 端的比例
        /// </summary>
        [ProtoMember(6)]
        public string WithP1BarGuid { get; set; }

        [ProtoMember(7)]
        public decimal WithP1BarRatio { get; set; }

        /// <summary>
        /// 编号，下料时用
        /// </summary>
        [ProtoMember(8)]
        public int Number { get; set; }

        /// <summary>
        /// A runtime link only, with no ProtoMember, so it must be rebuilt after loading.
        /// </summary>
        public List<GridGlass> DockingGlasses { get; set; } = new List<GridGlass>();

        public List<Flower> DockingFlowers { get; set; } = new List<Flower>();

        public UnitPoint EndPoint
        {
            get { return P2; }
            set { P2 = value; }
        }

        public UnitPoint P1A
        {
            get { return P1; }
        }

        public UnitPoint P2A
        {
            get { return P2; }
        }

        public double X
        {
            get { return P1.X; }
        }

        public double Y
        {
            get { return P1.Y; }
        }

        public double Length
        {
            get { return HitUtil.Distance(P1, P2); }
        }

        /// <summary>
        /// Shared tolerance for the direction tests and the expansion maths.
        /// </summary>
        private const double Eps = 1e-6;

        /// <summary>
        /// A zero-length bar is neither horizontal nor vertical.
        /// </summary>
        public bool IsHorizontal()
        {
            return Math.Abs(P2.Y - P1.Y) < Eps && Math.Abs(P2.X - P1.X) > Eps;
        }

        public bool IsVertical()
        {
            return Math.Abs(P2.X - P1.X) < Eps && Math.Abs(P2.Y - P1.Y) > Eps;
        }

        /// <summary>
        /// Matches all four diagonal directions, using a looser 1e-3 tolerance for the equal
        /// extents.
        /// </summary>
        public bool IsDir45()
        {
            double dx = Math.Abs(P2.X - P1.X), dy = Math.Abs(P2.Y - P1.Y);
            return dx > Eps && Math.Abs(dx - dy) < 1e-3;
        }

        /// <summary>
        /// 点落在格条的宽度里
        /// </summary>
        public bool HitTest(UnitPoint point)
        {
            return HitUtil.IsPointInLine(P1, P2, point, (float)(BarWidth / 2));
        }

        /// <summary>
        /// The base tolerance also counts, so a thin bar can still be picked at about 4 screen
        /// units.
        /// </summary>
        public override bool PointInObject(ICanvas canvas, UnitPoint point)
        {
            return HitTest(point) || base.PointInObject(canvas, point);
        }

        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            // The pen width is BarWidth rather than Width, and a highlighted bar is drawn in
            // SteelBlue.
            Pen pen = Selected ? DrawUtils.SelectedPen : canvas.CreatePen(Highlighted ? Color.SteelBlue : Color, (float)BarWidth);
            canvas.DrawLine(canvas, pen, P1, P2);
        }

        /// <summary>
        /// 在 P1 到 P2 上的位置，0 到 1
        /// </summary>
        private double Param(UnitPoint p)
        {
            // Projects p onto P1→P2 as a fraction. With P1 (0,0) and P2 (100,0), the point (25,40)
            // gives 0.25. Points beyond the ends fall outside 0–1, and a zero-length bar gives 0.
            double dx = P2.X - P1.X, dy = P2.Y - P1.Y, len = dx * dx + dy * dy;
            return len == 0 ? 0 : ((p.X - P1.X) * dx + (p.Y - P1.Y) * dy) / len;
        }

        /// <summary>
        /// The inverse of Param for points on the line: At(0.25) gives (25,0) for the same bar.
        /// </summary>
        private UnitPoint At(double t)
        {
            return new UnitPoint(P1.X + (P2.X - P1.X) * t, P1.Y + (P2.Y - P1.Y) * t);
        }

        /// <summary>
        /// 点一下画一根格条：它一直是新画的，直到格条设计画布在松开鼠标时把它两头伸到外框
        /// </summary>
        public override eDrawObjectMouseDown OnMouseDown(ICanvas canvas, UnitPoint point, ISnapPoint snappoint)
        {
            // Continue keeps the bar as the object being drawn after P2 is set.
            base.OnMouseDown(canvas, point, snappoint);
            return eDrawObjectMouseDown.Continue;
        }

        /// <summary>
        /// 画出的格条沿自身方向(任意方向的格条按 NormalBarAngle，画成一点的按 DirType)两头伸到外框为止；
        /// 不穿过外框时不要
        /// </summary>
        public bool TryAutoExpand(GridFrame frame)
        {
            // The direction comes from a non-zero NormalBarAngle on a Normal bar. Otherwise it
            // comes from the drawn P1→P2, and for a single point from DirType: 90° for Vertical,
            // 45° for Dir45, 0 otherwise.
            if (frame == null) return false;
            double angle;
            if (DirType == BarDirType.Normal && Math.Abs(NormalBarAngle) > Eps) angle = HitUtil.DegressToRadians(NormalBarAngle);
            else if (HitUtil.Distance(P1, P2) > Eps) angle = HitUtil.LineAngleR(P1, P2);
            else angle = DirType == BarDirType.Vertical ? Math.PI / 2 : DirType == BarDirType.Dir45 ? Math.PI / 4 : 0;
            double cos = Math.Cos(angle), sin = Math.Sin(angle);
            double left = Math.Min(frame.P1.X, frame.P2.X), right = Math.Max(frame.P1.X, frame.P2.X);
            double bottom = Math.Min(frame.P1.Y, frame.P2.Y), top = Math.Max(frame.P1.Y, frame.P2.Y);
            // Clips the infinite line through P1 to the frame box, keeping the overlap of the t
            // ranges for each axis. For a frame 0..200×0..100, P1 (50,30) and angle 0, X gives t
            // from -50 to 150 and Y sets no limit. The result is (0,30)→(200,30).
            double tMin = double.NegativeInfinity, tMax = double.PositiveInfinity;
            foreach (var axis in new[] { Tuple.Create(P1.X, cos, left, right), Tuple.Create(P1.Y, sin, bottom, top) })
            {
                // A line parallel to these sides never crosses them, so it either runs inside
                // their range or misses the frame entirely.
                if (Math.Abs(axis.Item2) < Eps)
                {
                    if (axis.Item1 < axis.Item3 || axis.Item1 > axis.Item4) return false;
                    continue;
                }
                double t1 = (axis.Item3 - axis.Item1) / axis.Item2, t2 = (axis.Item4 - axis.Item1) / axis.Item2;
                tMin = Math.Max(tMin, Math.Min(t1, t2));
                tMax = Math.Min(tMax, Math.Max(t1, t2));
            }
            // An empty or near-zero overlap means the line misses the frame; the bar is left
            // untouched.
            if (tMax - tMin < Eps) return false;
            // P1 is kept in start because it is overwritten before P2 is computed. P2 gets the
            // larger t, so the bar runs in the angle's direction.
            var start = P1;
            P1 = new UnitPoint(start.X + cos * tMin, start.Y + sin * tMin);
            P2 = new UnitPoint(start.X + cos * tMax, start.Y + sin * tMax);
            return true;
        }

        /// <summary>
        /// 花件把格条断开：格条止于花件的第一个抵接点，花件之后的一段成为新的格条(花件在一头时没有新格条)；
        /// 花件之后的玻璃归新格条
        /// </summary>
        public GridBar BreakByFlower(Flower flower)
        {
            // With no docking points nothing changes, and the flower is not recorded.
            var points = flower.GetDockingPoints(this);
            if (points == null || points.Count == 0) return null;
            // For a bar from 0 to 100 along X with points at 40 and 60, tMin is 0.4 and tMax 0.6.
            // The bar becomes 0→40 and the new bar 60→100. The cut points are clamped to the bar's
            // ends.
            double tMin = points.Min(p => Param(p)), tMax = points.Max(p => Param(p));
            UnitPoint cutStart = At(Math.Max(0, tMin)), cutEnd = At(Math.Min(1, tMax));
            if (!DockingFlowers.Contains(flower)) DockingFlowers.Add(flower);
            // The glasses are filtered before P1 moves, because Param is measured from the current
            // ends; the same holds for P2 below.
            if (tMin <= Eps)
            {
                // The flower covers the start: the bar now begins after it.
                DockingGlasses.RemoveAll(g => Param(g.Center) < tMax);
                P1 = cutEnd;
                return null;
            }
            if (tMax >= 1 - Eps)
            {
                DockingGlasses.RemoveAll(g => Param(g.Center) > tMin);
                P2 = cutStart;
                return null;
            }
            // The new bar gets its own Locator, so changing it does not touch this bar's Locator.
            var bar2 = new GridBar(cutEnd, P2, BarWidth, DirType, new Locator(Locator.Row, Locator.Col)) { Color = Color, Width = Width, Layer = Layer, NormalBarAngle = NormalBarAngle };
            bar2.DockingGlasses = DockingGlasses.Where(g => Param(g.Center) > tMax).ToList();
            bar2.DockingFlowers.Add(flower);
            // Glasses whose centre lies within the flower's span go to neither bar.
            DockingGlasses = DockingGlasses.Where(g => Param(g.Center) < tMin).ToList();
            var first = bar2.DockingGlasses.FirstOrDefault();
            if (first != null)
            {
                // The position index along the bar comes from the first glass moved: Col for a
                // horizontal bar, Row otherwise.
                if (IsHorizontal()) bar2.Locator.Col = first.Locator.Col;
                else bar2.Locator.Row = first.Locator.Row;
            }
            // This must come last, because every Param call above used the original P2.
            P2 = cutStart;
            return bar2;
        }

        /// <summary>
        /// A clone gets a new Guid and its own lists, but those lists hold the same glass and
        /// flower objects.
        /// </summary>
        public override IDrawObject Clone()
        {
            var bar = (GridBar)base.Clone();
            bar.Guid = System.Guid.NewGuid().ToString("N");
            bar.BarWidth = BarWidth;
            bar.DirType = DirType;
            bar.Locator = new Locator(Locator.Row, Locator.Col);
            bar.NormalBarAngle = NormalBarAngle;
            bar.DockingGlasses = new List<GridGlass>(DockingGlasses);
            bar.DockingFlowers = new List<Flower>(DockingFlowers);
            return bar;
        }
    }
}
