/*
 * Two annotation objects for the grille canvas. Tooltip is a text label anchored at P1, with
 * bounds measured from its text. GridReferenceLine is a Line with its own type key, drawn
 * dash-dotted.
 */
using System.Drawing;
using Canvas;
using Canvas.DrawTools;
using ProtoBuf;

namespace GridCanvas
{
    /// <summary>
    /// 格条设计里的文字提示
    /// </summary>
    [ProtoContract]
    public class Tooltip : RectangleObject
    {
        public static string ObjectType
        {
            get { return "tooltip"; }
        }

        [ProtoMember(1)]
        public string Text { get; set; }

        public override string Id
        {
            get { return ObjectType; }
        }

        /// <summary>
        /// 文字从 P1 起向右写，外框按字的大小
        /// </summary>
        public override RectangleF GetBoundingRect(ICanvas canvas)
        {
            var at = canvas.ToScreen(P1);
            using (var font = new Font(FontFamily.GenericSansSerif, 9))
            {
                // Without a Graphics, the size is estimated at 7 pixels per character by 14 high;
                // null text counts as empty.
                var size = canvas.Graphics == null ? new SizeF((Text ?? "").Length * 7, 14) : canvas.Graphics.MeasureString(Text ?? "", font);
                // The box sits above the anchor, so P1 marks the text's bottom-left corner.
                return new RectangleF(at.X, at.Y - size.Height, size.Width, size.Height);
            }
        }

        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            var rc = GetBoundingRect(canvas);
            using (var font = new Font(FontFamily.GenericSansSerif, 9))
            using (var brush = new SolidBrush(Color))
                canvas.Graphics.DrawString(Text ?? "", font, brush, rc.X, rc.Y);
        }
    }

    /// <summary>
    /// 参考线：画格条时对齐用
    /// </summary>
    [ProtoContract]
    public class GridReferenceLine : Line
    {
        /// <summary>
        /// Hides Line's ObjectType so this class registers and reports its own key.
        /// </summary>
        public new static string ObjectType
        {
            get { return "gridReferenceLine"; }
        }

        public override string Id
        {
            get { return ObjectType; }
        }

        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            // The selected pen replaces the dash-dot pen while selected.
            using (var pen = new Pen(Color.SteelBlue) { DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot })
                canvas.DrawLine(canvas, Selected ? DrawUtils.SelectedPen : pen, P1, P2);
        }
    }
}
