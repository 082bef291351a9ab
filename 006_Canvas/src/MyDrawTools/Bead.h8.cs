using System.Collections.Generic;
using System.Linq;

namespace Canvas.MyDrawTools
{
    // A bead's bars and the size they enclose.
    public partial class Bead
    {
        public double ActualWidth
        {
            get { return Bars.Any() ? Bars.Max(b => b.Right) - Bars.Min(b => b.Left) : 0; }
        }

        public double ActualHeight
        {
            get { return Bars.Any() ? Bars.Max(b => b.Top) - Bars.Min(b => b.Bottom) : 0; }
        }
    }

    // An anti-theft frame's side bars (its outermost upright bars) and the bars its holes are drilled in.
    public partial class AntiTheftFrame
    {
        public Bar LeftBar
        {
            get { return AntiTheftBars.Where(b => b.IsVertical()).OrderBy(b => b.Left).FirstOrDefault(); }
        }

        public Bar RightBar
        {
            get { return AntiTheftBars.Where(b => b.IsVertical()).OrderBy(b => b.Left).LastOrDefault(); }
        }

        public Bar HoleHorizontalBar { get; set; }

        public List<Bar> HoleSideHorizontalBar { get; } = new List<Bar>();

        public List<Bar> HoleVerticalBars { get; } = new List<Bar>();
    }
}
