/*
 * A louver leaf draws its Shutter inside the leaf frame instead of an opening symbol. Clone also
 * copies the shutter, so a cloned leaf does not share blades with the one it came from. The
 * shutter works out its blade count from its own total height and GridGap, then spreads that many
 * lines evenly over its unit rectangle, starting from the top.
 */
using System.Drawing;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 百叶扇：扇料围着一组百叶(Shutter)，用在百叶推拉窗、对开和折叠护栏里
    /// </summary>
    [ProtoContract]
    public class LouverWindow : Leaf
    {
        public static string ObjectType
        {
            get { return "louverWindow"; }
        }

        public LouverWindow()
        {
            Shutter = new Shutter();
        }

        public override string Id
        {
            get { return ObjectType; }
        }

        [ProtoMember(1)]
        public Shutter Shutter { get; set; }

        protected override Color FillColor
        {
            get { return Color.FromArgb(40, Color.SaddleBrown); }
        }

        protected override void DrawOpenSymbol(ICanvas canvas, RectangleF inner)
        {
            Shutter.Draw(canvas, inner);
        }

        public override IDrawObject Clone()
        {
            var leaf = (LouverWindow)base.Clone();
            // The base clone would keep the same Shutter reference, so the shutter is cloned
            // separately.
            leaf.Shutter = (Shutter)Shutter.Clone();
            return leaf;
        }
    }

    /// <summary>
    /// 百叶：在所在扇料之间按叶片间隔 GridGap 排开的横向叶片
    /// </summary>
    [ProtoContract]
    public class Shutter : ClosedObjectLite
    {
        public Shutter()
        {
            // The default gap is 100 drawing units per blade.
            GridGap = 100;
        }

        [ProtoMember(1)]
        public double GridGap { get; set; }

        [ProtoMember(2)]
        public ShutterMode Mode { get; set; }

        public override string Id
        {
            get { return "shutter"; }
        }

        /// <summary>
        /// 叶片数：高度按间隔能排下的片数
        /// </summary>
        public int BladeCount
        {
            // Rounds down. For example, a height of 1050 with a gap of 100 gives 10 blades, and a
            // gap of zero or less gives none.
            get { return GridGap <= 0 ? 0 : (int)(System.Math.Abs(TotalHeight) / GridGap); }
        }

        public override IDrawObject Clone()
        {
            // MemberwiseClone copies the fields one level deep.
            return (Shutter)MemberwiseClone();
        }

        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            var inner = GetUnitRect();
            // Nothing is drawn for an empty rectangle or when no blade fits.
            if (inner.Width <= 0 || inner.Height <= 0 || BladeCount == 0) return;
            // Blades divide the height into BladeCount + 1 equal parts rather than being spaced at
            // GridGap. For example, a height of 1000 with 10 blades gives a step of about 90.9.
            double step = inner.Height / (BladeCount + 1);
            using (var pen = new Pen(Color.DimGray, 1))
                for (int i = 1; i <= BladeCount; i++)
                {
                    // Counts down from the top, so the first blade is one step below it.
                    double y = inner.Top - step * i;
                    canvas.Graphics.DrawLine(pen, canvas.ToScreen(new UnitPoint(inner.Left, y)), canvas.ToScreen(new UnitPoint(inner.Right, y)));
                }
        }
    }
}
