using System.Collections.Generic;
using System.Linq;
using CydeTo.DataTools.Addon;

namespace Canvas.MyDrawTools
{
    // A sliding sash's locks and handles, and its leaves' bars sorted by what they do.
    public partial class Sash
    {
        public List<LockAndHandle> Handles { get; set; } = new List<LockAndHandle>();

        public SashLeafBar SashLeafBar
        {
            get
            {
                var bars = new SashLeafBar();
                SortBars(LeafWindows.Cast<Leaf>().ToList(), bars.SideBars, bars.OverlapBars, bars.CollidBars, bars.UpBars, bars.DownBars);
                return bars;
            }
        }

        public SashScreenBar SashScreenBar
        {
            get
            {
                var bars = new SashScreenBar();
                SortBars(ScreenLeafs.Cast<Leaf>().ToList(), bars.SideBars, bars.OverlapBars, bars.CollidBars, bars.upBars, bars.downBars);
                return bars;
            }
        }

        /// <summary>
        /// Of leaves side by side: the outer bars of the outermost two are side bars, the bars where two leaves meet
        /// overlap (hook) when the sash has hooks and else collide; tops are up bars, bottoms down bars.
        /// </summary>
        private void SortBars(List<Leaf> leaves, List<Bar> side, List<Bar> overlap, List<Bar> collid, List<Bar> up, List<Bar> down)
        {
            var ordered = leaves.Where(l => l.LeftBar != null).OrderBy(l => l.Left).ToList();
            for (var i = 0; i < ordered.Count; i++)
            {
                var leaf = ordered[i];
                up.Add(leaf.TopBar);
                down.Add(leaf.BottomBar);
                (i == 0 ? side : HasHook ? overlap : collid).Add(leaf.LeftBar);
                (i == ordered.Count - 1 ? side : HasHook ? overlap : collid).Add(leaf.RightBar);
            }
        }
    }

    public partial class SashLeafBar
    {
        public List<Bar> SideBars { get; } = new List<Bar>();
        public List<Bar> OverlapBars { get; } = new List<Bar>();
        public List<Bar> CollidBars { get; } = new List<Bar>();
        public List<Bar> UpBars { get; } = new List<Bar>();
        public List<Bar> DownBars { get; } = new List<Bar>();
    }

    public class SashScreenBar
    {
        public List<Bar> SideBars { get; } = new List<Bar>();
        public List<Bar> OverlapBars { get; } = new List<Bar>();
        public List<Bar> CollidBars { get; } = new List<Bar>();
        public List<Bar> upBars { get; } = new List<Bar>();
        public List<Bar> downBars { get; } = new List<Bar>();
    }
}
