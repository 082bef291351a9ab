/*
 * Holds a bead's install side, join type and the frame or leaf it belongs to, and measures the
 * size its bars enclose. Also gives an anti-theft frame its outermost upright bars and the bars
 * its holes go into.
 */
using System.ComponentModel;
using CydeTo.DataTools;
using System.Collections.Generic;
using System.Linq;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 压线：压住玻璃或纱网的一圈杆件，随它所在的扇或框
    /// </summary>
    public partial class Bead
    {
        public enum InstallMode
        {
            /// <summary>
            /// Inner is 0, so a bead whose mode is never set counts as installed indoors.
            /// </summary>
            [Description("室内")] Inner = 0,
            [Description("室外")] Outter,
        }

        public BarJoinType BarJoinType { get; set; }

        public InstallMode BeadInstallMode { get; set; }

        public Frame DockingFrame { get; set; }

        public Leaf ContainerLeaf { get; set; }
    }
}

namespace Canvas.MyDrawTools
{
    // A bead's bars and the size they enclose.
    public partial class Bead
    {
        public double ActualWidth
        {
            // Outer extent across the four bars, each use of Bars placing them again; in the bead
            // layout example, left bead Left 60 and right bead Right 940 give 880, and no bars
            // give 0.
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
            // Only upright bars count, ordered by left edge; null when there are none, and a
            // single upright is both LeftBar and RightBar.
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
