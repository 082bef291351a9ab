/*
 * Lays a leaf's bead out as four bars just inside the leaf's own bars, placed again on every read
 * of Bars so that they follow the leaf.
 */
using System.Collections.Generic;
using System.Linq;

namespace Canvas.MyDrawTools
{
    // 压线的四根杆件：贴着所在扇的扇料内侧
    public partial class Bead
    {
        private const double DefaultBeadWidth = 20;

        private readonly List<Bar> m_bars = new List<Bar>();

        /// <summary>
        /// 压线料：下、上、左、右，随扇的位置重排
        /// </summary>
        public List<Bar> Bars
        {
            get
            {
                // Without a leaf nothing is placed and the list comes back as it is, possibly
                // empty.
                var leaf = ContainerLeaf;
                if (leaf == null) return m_bars;
                // The leaf's own bars give the inner edges below, so they are built first when
                // missing.
                if (leaf.TopBar == null) leaf.ReCorrectSelfBars();
                // Created once, in the order bottom, top, left, right that the indexes below rely
                // on.
                if (m_bars.Count == 0)
                    foreach (var position in new[] { BarPosition.Bottom, BarPosition.Top, BarPosition.Left, BarPosition.Right })
                        m_bars.Add(new Bar { Position = position, Owner = leaf, BarType = CydeTo.DataTools.BarType.BeadH });
                // The bottom bead's profile width sets the width of all four.
                double width = m_bars[0].ProfileData?.ProfileWidth ?? DefaultBeadWidth, half = width / 2;
                // E.g. leaf bars giving left 60, right 940, bottom 60, top 1440 with width 20 put
                // the bottom bead's midline at y 70 from x 60 to 940 and the left bead's at x 70
                // from y 60 to 1440; horizontals and verticals both span the full inner size, so
                // they overlap at the corners.
                double left = leaf.LeftBar.Right, right = leaf.RightBar.Left, bottom = leaf.BottomBar.Top, top = leaf.TopBar.Bottom;
                Place(m_bars[0], new UnitPoint(left, bottom + half), new UnitPoint(right, bottom + half), width);
                Place(m_bars[1], new UnitPoint(left, top - half), new UnitPoint(right, top - half), width);
                Place(m_bars[2], new UnitPoint(left + half, bottom), new UnitPoint(left + half, top), width);
                Place(m_bars[3], new UnitPoint(right - half, bottom), new UnitPoint(right - half, top), width);
                return m_bars;
            }
        }

        private static void Place(Bar bar, UnitPoint p1, UnitPoint p2, double width)
        {
            // Actual ends equal drawn ends, so ActualLength matches Length.
            bar.P1 = bar.P1A = p1;
            bar.P2 = bar.P2A = p2;
            bar.BarWidth = width;
        }

        public Bar SelectedBar
        {
            // Reads the stored bars directly, so finding the selection does not place them again;
            // null when none is selected.
            get { return m_bars.FirstOrDefault(b => b.Selected); }
        }

        public string GetInfoAsString()
        {
            return SelectedBar == null ? "" : SelectedBar.GetInfoAsString();
        }
    }
}
