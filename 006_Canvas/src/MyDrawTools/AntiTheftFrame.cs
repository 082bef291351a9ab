/*
 * A guard grille set into one cell of a frame, drawn as its list of upright bars and skipped
 * entirely when Enable is false. Its actual size comes from the corners GrowToContainer sets from
 * the cell's bars.
 */
using System.Collections.Generic;
using System.Drawing;
using Canvas.DrawTools;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 防盗框：框的一格里的防护栏，由竖向的防护条组成
    /// </summary>
    public partial class AntiTheftFrame : ClosedObjectLite
    {
        public bool Enable { get; set; } = true;

        public List<Bar> AntiTheftBars { get; } = new List<Bar>();

        public double ActualWidth
        {
            get { return m_p2A.X - m_p1A.X; }
        }

        public double ActualHeight
        {
            get { return m_p2A.Y - m_p1A.Y; }
        }

        public override string Id
        {
            get { return "antitheftframe"; }
        }

        public override IDrawObject Clone()
        {
            // MemberwiseClone is shallow, so the clone shares the AntiTheftBars list and its bars
            // with the original.
            return (IDrawObject)MemberwiseClone();
        }

        public override void Draw(ICanvas canvas, RectangleF unitrect)
        {
            if (!Enable) return;
            foreach (var bar in AntiTheftBars)
                bar.Draw(canvas, unitrect);
        }
    }
}
