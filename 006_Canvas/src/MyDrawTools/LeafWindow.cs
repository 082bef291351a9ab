/*
 * Two leaf kinds that differ only in how they draw. LeafWindow draws a dashed casement symbol, or
 * a sliding arrow when it comes from a sash. ScreenLeaf uses a faint gray fill and covers the
 * inner rectangle with a small grid hatch. Both report a fixed type string as Id. Coordinates are
 * in units whose y grows upward: the bottom is Top minus Height, and each point is converted to
 * the screen just before drawing.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 玻扇：推拉窗里的一扇，朝另一侧推开
    /// </summary>
    [ProtoContract]
    public partial class LeafWindow : Leaf
    {
        public static string ObjectType
        {
            get { return "leafWindow"; }
        }

        public override string Id
        {
            get { return ObjectType; }
        }

        protected override void DrawOpenSymbol(ICanvas canvas, RectangleF inner)
        {
            if (LeafSourceType != LeafSourceType.SashLeaf)
            {
                // A casement: two lines from the opening side meet at the middle of the hinge side.
                float top = inner.Top, bottom = inner.Top - inner.Height, mid = inner.Top - inner.Height / 2;
                // The hinge is on the left for left-opening leaves, and the lines start from the
                // opposite edge.
                float hinge = IsLeftOpen ? inner.Left : inner.Right, open = IsLeftOpen ? inner.Right : inner.Left;
                using (var pen = new Pen(Color.DimGray, 1) { DashStyle = DashStyle.Dash })
                {
                    canvas.Graphics.DrawLine(pen, canvas.ToScreen(new UnitPoint(open, top)), canvas.ToScreen(new UnitPoint(hinge, mid)));
                    canvas.Graphics.DrawLine(pen, canvas.ToScreen(new UnitPoint(open, bottom)), canvas.ToScreen(new UnitPoint(hinge, mid)));
                }
                return;
            }
            // A sliding leaf: an arrow across the middle points the way it slides open.
            float y = inner.Top - inner.Height / 2, from = inner.Left + inner.Width / 4, to = inner.Right - inner.Width / 4;
            // The arrow runs from a quarter to three quarters of the width. For example, at left 0
            // and width 800 it runs from 200 to 600. A left-opening leaf reverses it so it points
            // left.
            if (IsLeftOpen)
            {
                float t = from;
                from = to;
                to = t;
            }
            using (var pen = new Pen(Color.DimGray, 1.5f) { CustomEndCap = new AdjustableArrowCap(4, 6) })
                canvas.Graphics.DrawLine(pen, canvas.ToScreen(new UnitPoint(from, y)), canvas.ToScreen(new UnitPoint(to, y)));
        }
    }

    /// <summary>
    /// 纱扇：网格填充的扇
    /// </summary>
    [ProtoContract]
    public partial class ScreenLeaf : Leaf
    {
        public static string ObjectType
        {
            get { return "screenLeaf"; }
        }

        public override string Id
        {
            get { return ObjectType; }
        }

        protected override Color FillColor
        {
            // A faint gray fill, over which the grid hatch is drawn.
            get { return Color.FromArgb(60, Color.Gray); }
        }

        protected override void DrawOpenSymbol(ICanvas canvas, RectangleF inner)
        {
            var rc = ScreenUtils.ToScreen(canvas, inner);
            // The hatch background is transparent, so the fill shows through between the grid
            // lines.
            using (var brush = new HatchBrush(HatchStyle.SmallGrid, Color.FromArgb(90, Color.DimGray), Color.Transparent))
                canvas.Graphics.FillRectangle(brush, rc);
        }
    }
}
