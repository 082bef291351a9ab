/*
 * Marks where a horizontal and a vertical grid bar cross with a small circle and can split one of
 * the two bars there. CreateObject stores both bars and builds a 24-unit box centred on the
 * crossing, and Draw fits an ellipse inside that box. RunBreak then uses ThroughDir to pick the
 * bar that stays whole and cuts the other bar around it. The far piece of the cut bar becomes a
 * new bar in the frame's bar list and on the model's active layer. Only ThroughDir is a
 * ProtoMember; HBar and VBar are set only by CreateObject.
 */
using System;
using System.Drawing;
using System.Linq;
using Canvas;
using Canvas.DrawTools;
using GridCanvas.MyDrawTools;
using ProtoBuf;

namespace GridCanvas
{
    /// <summary>
    /// 横、竖格条的交点：ThroughDir 那根格条通过，另一根在这里断开
    /// </summary>
    [ProtoContract]
    public class CrossPoint : RectangleObject
    {
        public static string ObjectType
        {
            get { return "crossPoint"; }
        }

        /// <summary>
        /// Half the side of the marker box: a crossing at (100,50) gives P1 (88,38) and P2
        /// (112,62).
        /// </summary>
        private const double Radius = 12;

        public override string Id
        {
            get { return ObjectType; }
        }

        public GridBar HBar { get; private set; }

        public GridBar VBar { get; private set; }

        /// <summary>
        /// The box is symmetric, so its centre is the crossing point passed to CreateObject.
        /// </summary>
        public UnitPoint Point
        {
            get { return Center; }
        }

        /// <summary>
        /// 通过的一根：Horizontal 横条通过，Vertical 竖条通过
        /// </summary>
        [ProtoMember(1)]
        public BarDirType ThroughDir { get; set; } = BarDirType.Horizontal;

        /// <summary>
        /// 两根格条都有长度时才有交点
        /// </summary>
        public static CrossPoint CreateObject(GridBar hBar, GridBar vBar, UnitPoint p)
        {
            // Gives null instead of a marker, so callers must check the result.
            if (hBar == null || vBar == null || hBar.Length <= 0 || vBar.Length <= 0) return null;
            return new CrossPoint
            {
                HBar = hBar,
                VBar = vBar,
                P1 = new UnitPoint(p.X - Radius, p.Y - Radius),
                P2 = new UnitPoint(p.X + Radius, p.Y + Radius),
                Color = Color.OrangeRed,
                Layer = hBar.Layer,
            };
        }

        /// <summary>
        /// 不通过的格条在通过的格条两边断开，后一段成为新格条(加进外框和图层)，玻璃按所在的一侧分开
        /// </summary>
        public void RunBreak(IModel model)
        {
            // Any ThroughDir other than Vertical makes the horizontal bar the one that stays
            // whole.
            var through = ThroughDir == BarDirType.Vertical ? VBar : HBar;
            var broken = through == HBar ? VBar : HBar;
            var layer = model.ActiveLayer as DrawingLayer;
            var frame = GridFrame.FindFrame(layer);
            // Nothing changes unless there is a bar to cut and the active layer has a frame.
            if (broken == null || frame == null) return;
            // The gap cut into the broken bar is as wide as the bar that stays whole.
            double half = through.BarWidth / 2;
            bool vertical = broken.IsVertical();
            // The cut is measured along one axis only: Y for a vertical broken bar, X for any
            // other.
            double at = vertical ? Point.Y : Point.X;
            Func<UnitPoint, double> coord = p => vertical ? p.Y : p.X;
            // before and after are the gap edges met first and second when walking from P1 to P2.
            // With a crossing at x=100 and a through bar 20 wide, a bar running 0→200 gives before
            // 90 and after 110, and a bar running 200→0 gives before 110 and after 90.
            bool ascending = coord(broken.P2) > coord(broken.P1);
            double before = ascending ? at - half : at + half, after = ascending ? at + half : at - half;
            // If the gap reaches or passes either end of the broken bar, the bar is left whole.
            if ((ascending ? after >= coord(broken.P2) : after <= coord(broken.P2)) || (ascending ? before <= coord(broken.P1) : before >= coord(broken.P1)))
                return;
            // Builds a point on the broken bar's line at coordinate v and keeps the other
            // coordinate from P1.
            Func<double, UnitPoint> point = v => vertical ? new UnitPoint(broken.P1.X, v) : new UnitPoint(v, broken.P1.Y);
            // The new piece runs from the far gap edge to the old P2. It gets its own Locator, so
            // the change below does not touch the original bar's Locator.
            var bar2 = new GridBar(point(after), broken.P2, broken.BarWidth, broken.DirType, new Locator(broken.Locator.Row, broken.Locator.Col)) { Color = broken.Color, Width = broken.Width, Layer = broken.Layer };
            // Glasses whose centre lies past the crossing in the P1→P2 direction move to the new
            // piece. bar2 must be filled before broken's list is replaced, because both filters
            // read the original list.
            Func<GridGlass, bool> isAfter = g => ascending ? coord(g.Center) > at : coord(g.Center) < at;
            bar2.DockingGlasses = broken.DockingGlasses.Where(isAfter).ToList();
            broken.DockingGlasses = broken.DockingGlasses.Where(g => !isAfter(g)).ToList();
            // The new piece takes its position index along the bar from its first glass: Row for a
            // vertical bar, Col otherwise.
            var first = bar2.DockingGlasses.FirstOrDefault();
            if (first != null)
            {
                if (vertical) bar2.Locator.Row = first.Locator.Row;
                else bar2.Locator.Col = first.Locator.Col;
            }
            // The shortening comes last, because bar2 was built from the old P2.
            broken.P2 = point(before);
            // The new bar is registered in the frame's bar list and in the model, so both keep
            // track of it.
            frame.AllBars.Add(bar2);
            model.AddObject(layer, bar2);
        }

        /// <summary>
        /// The pen is disposed after each draw, and a selected marker is drawn in magenta.
        /// </summary>
        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            RectangleF rc = GetBoundingRect(canvas);
            using (var pen = new Pen(Selected ? Color.Magenta : Color, 1.5f))
                canvas.Graphics.DrawEllipse(pen, rc);
        }
    }
}
