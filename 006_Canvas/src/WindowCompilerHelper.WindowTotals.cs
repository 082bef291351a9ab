/*
 * Computes per-frame bill-of-materials figures, as counts and summed ActualLength, for three
 * groups: frame mullions, screen bars and glass next to the frame's top and bottom bars, and sash
 * leaf bars. Each method is a private static read-only query. It walks a Frame's mullion lists, or
 * its SashList and each sash's container bars or LeafWindows, and changes nothing, so the methods
 * share no state and can be called in any order. Bars are sorted into groups by profile_type, by
 * numeric leaf_type codes, by characters in the profile name, or by whether a Glass or Sash sits
 * in a bar's UpGrowables or DownGrowables. An empty list gives 0.
 */
using Canvas.MyDrawTools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CydeTo.DataTools;

namespace Canvas
{
    public static partial class WindowCompilerHelper
    {
        #region 七大铝方（铝柱、顶铝、底铝、横铝、竖铝、横扇铝、竖扇铝）

        /// <summary>
        /// 是否为铝柱
        /// </summary>
        private static bool IsColumn(Mullion m)
        {
            // The null check comes first, so a mullion without ProfileData yields false instead of
            // throwing on profile_type.
            return (m.ProfileData != null) && (m.ProfileData.profile_type == BarType.Colum);
        }

        private static IEnumerable<Mullion> GetMullions(Frame f)
        {
            // Returns the frame's Mullions sequence itself, with no filtering or copying.
            return f.Mullions;
        }

        /// <summary>
        /// 是否为背衬的铝柱或中梃
        /// </summary>
        private static bool IsBackerColumnOrMullion(Mullion m)
        {
            // Both conditions must hold: the profile type is Colum or Mullion, and IsBackerMullion
            // is set. A null ProfileData short-circuits to false.
            return (m.ProfileData != null) && ((m.ProfileData.profile_type == BarType.Colum || m.ProfileData.profile_type == BarType.Mullion) && m.IsBackerMullion);
        }

        /// <summary>
        /// 横梁总长
        /// </summary>
        private static double HorizontalMullionLength(Frame frame)
        {
            // Adds ActualLength over HorizontalMullions. An empty list gives 0.
            return frame.HorizontalMullions.Sum(o => o.ActualLength);
        }

        /// <summary>
        /// 顶铝总长
        /// </summary>
        private static double TopProfileLength(Frame frame)
        {
            // Sums ActualLength over the same HorizontalMullions list as the horizontal mullion
            // total.
            return frame.HorizontalMullions.Sum(o => o.ActualLength);
        }

        /// <summary>
        /// 竖梁总长
        /// </summary>
        private static double VerticalMullionLength(Frame frame)
        {
            // Adds ActualLength over VerticalMullions only.
            return frame.VerticalMullions.Sum(o => o.ActualLength);
        }

        /// <summary>
        /// 底铝总长
        /// </summary>
        private static double BottomProfileLength(Frame frame)
        {
            // Sums ActualLength over HorizontalMullions, the same list the two methods above read.
            return frame.HorizontalMullions.Sum(o => o.ActualLength);
        }

        /// <summary>
        /// 框梁总长
        /// </summary>
        private static double FrameMullionLength(Frame frame)
        {
            // Adds ActualLength over every entry in Mullions, with no filter by profile type or
            // backer flag.
            return frame.Mullions.Sum(o => o.ActualLength);
        }

        /// <summary>
        /// 窗框总长
        /// </summary>
        private static double FrameLength(Frame frame)
        {
            // Same sum as the frame mullion total: ActualLength over all Mullions.
            return frame.Mullions.Sum(o => o.ActualLength);
        }

        #endregion

        #region 纱窗铝型材
        /// <summary>
        /// 纱窗高总数量
        /// </summary>
        private static int ScreenHeightCount(Frame frame)
        {
            // A sash counts once if at least one Glass is in its container top bar's UpGrowables.
            // How many Glass entries there are does not change the count.
            return frame.SashList.Count(o => o.ContainerTopBar.UpGrowables.OfType<Glass>().Any());
        }

        /// <summary>
        /// 纱窗高总长
        /// </summary>
        private static double ScreenHeightLength(Frame frame)
        {
            // Uses the same test as the height count. For each qualifying sash it adds the top
            // bar's ActualLength once, so two such sashes of 1200 give 2400.
            return frame.SashList.Sum(o => o.ContainerTopBar.UpGrowables.OfType<Glass>().Any() ? o.ContainerTopBar.ActualLength : 0);
        }

        /// <summary>
        /// 纱窗宽数量
        /// </summary>
        private static int ScreenWidthCount(Frame frame)
        {
            // Mirrors the height count on the bottom side: a sash counts if its container bottom
            // bar has any Glass in DownGrowables.
            return frame.SashList.Count(o => o.ContainerBottomBar.DownGrowables.OfType<Glass>().Any());
        }

        /// <summary>
        /// 纱窗宽总长
        /// </summary>
        private static double ScreenWidthLength(Frame frame)
        {
            // Adds the container bottom bar's ActualLength for each sash whose DownGrowables hold
            // a Glass, and 0 otherwise.
            return frame.SashList.Sum(o => o.ContainerBottomBar.DownGrowables.OfType<Glass>().Any() ? o.ContainerBottomBar.ActualLength : 0);
        }

        /// <summary>
        /// 纱窗井字格铝型材总数量
        /// </summary>
        private static int ScreenGridCount(Frame frame)
        {
            // A sash counts once if either its top bar's UpGrowables or its bottom bar's
            // DownGrowables hold a Sash. Having both still adds only 1.
            return frame.SashList.Count(o => o.ContainerTopBar.UpGrowables.OfType<Sash>().Any() || o.ContainerBottomBar.DownGrowables.OfType<Sash>().Any());
        }

        /// <summary>
        /// 纱窗井字格铝型材总长
        /// </summary>
        private static double ScreenGridLength(Frame frame)
        {
            // The top bar wins. If the top side holds a Sash, only the top bar's length is added,
            // even when the bottom side also qualifies, so top 900 and bottom 900 add 900, not
            // 1800.
            return frame.SashList.Sum(o => o.ContainerTopBar.UpGrowables.OfType<Sash>().Any() ? o.ContainerTopBar.ActualLength : (o.ContainerBottomBar.DownGrowables.OfType<Sash>().Any() ? o.ContainerBottomBar.ActualLength : 0));
        }

        /// <summary>
        /// 扇上方有框的个数
        /// </summary>
        private static int TopGlassCount(Frame frame)
        {
            // Looks only at the frame's own TopBar, so the result is 0 or 1 whatever the number of
            // sashes.
            return frame.TopBar.DownGrowables.OfType<Glass>().Any() ? 1 : 0;
        }

        /// <summary>
        /// 扇上方有框的总长
        /// </summary>
        private static double TopGlassLength(Frame frame)
        {
            // Returns the single TopBar's ActualLength when a Glass hangs below it, else 0.
            return frame.TopBar.DownGrowables.OfType<Glass>().Any() ? frame.TopBar.ActualLength : 0;
        }

        /// <summary>
        /// 扇下方有框的个数
        /// </summary>
        private static int BottomGlassCount(Frame frame)
        {
            // Reads the frame's BottomBar UpGrowables, so the result is 0 or 1.
            return frame.BottomBar.UpGrowables.OfType<Glass>().Any() ? 1 : 0;
        }

        /// <summary>
        /// 扇下方有框的总长
        /// </summary>
        private static double BottomGlassLength(Frame frame)
        {
            // Returns BottomBar's ActualLength when a Glass sits above it, else 0.
            return frame.BottomBar.UpGrowables.OfType<Glass>().Any() ? frame.BottomBar.ActualLength : 0;
        }

        #endregion
        #region 扇铝型材

        /// <summary>
        /// 扇总数量
        /// </summary>
        private static int LeafCount(Frame frame)
        {
            // Adds up the LeafWindows sizes across sashes. For example, sashes with 2 and 3 leaves
            // give 5.
            return frame.SashList.Sum(o => o.LeafWindows.Count);
        }

        /// <summary>
        /// 纱扇总数量
        /// </summary>
        private static int ScreenLeafCount(Frame frame)
        {
            // Totals ScreenLeafs across sashes, kept apart from LeafWindows.
            return frame.SashList.Sum(o => o.ScreenLeafs.Count);
        }

        /// <summary>
        /// 扇上方框总长
        /// </summary>
        private static double LeafTopBarLength(Frame frame)
        {
            // Adds every leaf's TopBar length, with no filter on profile type.
            return frame.SashList.Sum(o => o.LeafWindows.Sum(l => l.TopBar.ActualLength));
        }

        /// <summary>
        /// 扇下方框总数量
        /// </summary>
        private static int LeafBottomBarCount(Frame frame)
        {
            // Gives the same figure as the leaf count: one bottom bar for each leaf.
            return frame.SashList.Sum(o => o.LeafWindows.Count);
        }

        /// <summary>
        /// 扇下方框总长
        /// </summary>
        private static double LeafBottomBarLength(Frame frame)
        {
            return frame.SashList.Sum(o => o.LeafWindows.Sum(l => l.BottomBar.ActualLength));
        }

        /// <summary>
        /// 扇横撑总数量
        /// </summary>
        private static int LeafRailCount(Frame frame)
        {
            // Also equals the leaf count, one per leaf, with no check of leaf_type.
            return frame.SashList.Sum(o => o.LeafWindows.Count);
        }

        /// <summary>
        /// 扇横撑外总长
        /// </summary>
        private static double LeafRailOuterLength(Frame frame)
        {
            // Reads TopBar.ProfileData without a null check, so every leaf top bar needs
            // ProfileData here. The bar must have leaf_type 1 and a name containing "外".
            return frame.SashList.Sum(o => o.LeafWindows.Sum(l => l.TopBar.ProfileData.leaf_type == 1 && l.TopBar.ProfileData.name.Contains("外") ? l.TopBar.ActualLength : 0));
        }

        /// <summary>
        /// 扇横撑内总长
        /// </summary>
        private static double LeafRailInnerLength(Frame frame)
        {
            // Same test as the outer total, but the name must contain "内".
            return frame.SashList.Sum(o => o.LeafWindows.Sum(l => l.TopBar.ProfileData.leaf_type == 1 && l.TopBar.ProfileData.name.Contains("内") ? l.TopBar.ActualLength : 0));
        }

        /// <summary>
        /// 扇横撑大边总长
        /// </summary>
        private static double LeafRailLargeSideLength(Frame frame)
        {
            // leaf_type is checked on BottomBar. The name test passes if BottomBar's name has "外"
            // or TopBar's name has "大", and the length added is always BottomBar's.
            return frame.SashList.Sum(o => o.LeafWindows.Sum(l => l.BottomBar.ProfileData.leaf_type == 2 && (l.BottomBar.ProfileData.name.Contains("外") || l.TopBar.ProfileData.name.Contains("大")) ? l.BottomBar.ActualLength : 0));
        }

        /// <summary>
        /// 扇横撑小边总长
        /// </summary>
        private static double LeafRailSmallSideLength(Frame frame)
        {
            // Built like the large-side total: BottomBar leaf_type 2, and either BottomBar's name
            // has "内" or TopBar's name has "小".
            return frame.SashList.Sum(o => o.LeafWindows.Sum(l => l.BottomBar.ProfileData.leaf_type == 2 && (l.BottomBar.ProfileData.name.Contains("内") || l.TopBar.ProfileData.name.Contains("小")) ? l.BottomBar.ActualLength : 0));
        }

        /// <summary>
        /// 扇竖撑大边总长
        /// </summary>
        private static double LeafStileLargeSideLength(Frame frame)
        {
            // The left bar is checked first, and the right bar only if the left fails, so each
            // leaf adds at most one bar. For example, left and right both leaf_type 4 with "大" at
            // 800 each add 800.
            return frame.SashList.Sum(o => o.LeafWindows.Sum(l => l.LeftBar.ProfileData.leaf_type == 4 && l.LeftBar.ProfileData.name.Contains("大") ? l.LeftBar.ActualLength : (l.RightBar.ProfileData.leaf_type == 4 && l.RightBar.ProfileData.name.Contains("大") ? l.RightBar.ActualLength : 0)));
        }

        /// <summary>
        /// 扇竖撑小边总长
        /// </summary>
        private static double LeafStileSmallSideLength(Frame frame)
        {
            // The same left-then-right fallback as the large side, matching "小" instead.
            return frame.SashList.Sum(o => o.LeafWindows.Sum(l => l.LeftBar.ProfileData.leaf_type == 4 && l.LeftBar.ProfileData.name.Contains("小") ? l.LeftBar.ActualLength : (l.RightBar.ProfileData.leaf_type == 4 && l.RightBar.ProfileData.name.Contains("小") ? l.RightBar.ActualLength : 0)));
        }

        /// <summary>
        /// 扇竖撑总长
        /// </summary>
        private static double LeafStileLength(Frame frame)
        {
            // Accepts leaf_type 4, 6 or 0 on the left bar, else on the right bar, so each leaf
            // adds at most one stile.
            return frame.SashList.Sum(o => o.LeafWindows.Sum(l => l.LeftBar.ProfileData.leaf_type == 4 || l.LeftBar.ProfileData.leaf_type == 6 || l.LeftBar.ProfileData.leaf_type == 0 ? l.LeftBar.ActualLength : (l.RightBar.ProfileData.leaf_type == 4 || l.RightBar.ProfileData.leaf_type == 6 || l.RightBar.ProfileData.leaf_type == 0 ? l.RightBar.ActualLength : 0)));
        }

        /// <summary>
        /// 扇竖撑大数量
        /// </summary>
        private static int LeafStileLargeSideCount(Frame frame)
        {
            // Adds 1 per leaf when either the left or right bar is a leaf_type 4 bar with "大". The
            // left-first order means two matching bars still add just 1.
            return frame.SashList.Sum(o => o.LeafWindows.Sum(l => l.LeftBar.ProfileData.leaf_type == 4 && l.LeftBar.ProfileData.name.Contains("大") ? 1 : (l.RightBar.ProfileData.leaf_type == 4 && l.RightBar.ProfileData.name.Contains("大") ? 1 : 0)));
        }

        /// <summary>
        /// 扇竖撑小数量
        /// </summary>
        private static int LeafStileSmallSideCount(Frame frame)
        {
            // Adds 1 per leaf when either side bar is leaf_type 4 with "小" in its name.
            return frame.SashList.Sum(o => o.LeafWindows.Sum(l => l.LeftBar.ProfileData.leaf_type == 4 && l.LeftBar.ProfileData.name.Contains("小") ? 1 : (l.RightBar.ProfileData.leaf_type == 4 && l.RightBar.ProfileData.name.Contains("小") ? 1 : 0)));
        }

        /// <summary>
        /// 有竖撑的扇总数量
        /// </summary>
        private static int LeafWithStileCount(Frame frame)
        {
            // Counts leaves where either side bar has leaf_type 4, with no name test. It can
            // therefore exceed the large plus small counts when a name has neither character.
            return frame.SashList.Sum(o => o.LeafWindows.Count(l => l.LeftBar.ProfileData.leaf_type == 4 || l.RightBar.ProfileData.leaf_type == 4));
        }

        /// <summary>
        /// 扇左竖框总长
        /// </summary>
        private static double LeafLeftStileLength(Frame frame)
        {
            // Requires leaf_type 3 and "左" in the name. The left bar is tried first, then the
            // right.
            return frame.SashList.Sum(o => o.LeafWindows.Sum(l => l.LeftBar.ProfileData.leaf_type == 3 && l.LeftBar.ProfileData.name.Contains("左") ? l.LeftBar.ActualLength : (l.RightBar.ProfileData.leaf_type == 3 && l.RightBar.ProfileData.name.Contains("左") ? l.RightBar.ActualLength : 0)));
        }

        /// <summary>
        /// 扇右竖框总长
        /// </summary>
        private static double LeafRightStileLength(Frame frame)
        {
            // Tests the same leaf_type 3, but for "右". A left bar named with "右" still counts
            // here.
            return frame.SashList.Sum(o => o.LeafWindows.Sum(l => l.LeftBar.ProfileData.leaf_type == 3 && l.LeftBar.ProfileData.name.Contains("右") ? l.LeftBar.ActualLength : (l.RightBar.ProfileData.leaf_type == 3 && l.RightBar.ProfileData.name.Contains("右") ? l.RightBar.ActualLength : 0)));
        }

        /// <summary>
        /// 扇竖框总长
        /// </summary>
        private static double LeafSideStileLength(Frame frame)
        {
            // Accepts leaf_type 3, 6 or 0 on the left bar, otherwise on the right. Codes 6 and 0
            // also pass the stile total, so one bar can add to both sums.
            return frame.SashList.Sum(o => o.LeafWindows.Sum(l => l.LeftBar.ProfileData.leaf_type == 3 || l.LeftBar.ProfileData.leaf_type == 6 || l.LeftBar.ProfileData.leaf_type == 0 ? l.LeftBar.ActualLength : (l.RightBar.ProfileData.leaf_type == 3 || l.RightBar.ProfileData.leaf_type == 6 || l.RightBar.ProfileData.leaf_type == 0 ? l.RightBar.ActualLength : 0)));
        }

        /// <summary>
        /// 边扇数量
        /// </summary>
        private static int SideLeafCount(Frame frame)
        {
            // Sums each sash's SideLeafCount property as reported, without looking at its leaves.
            return frame.SashList.Sum(o => o.SideLeafCount);
        }

        /// <summary>
        /// 搭接扇数量
        /// </summary>
        private static int OverlapLeafCount(Frame frame)
        {
            return frame.SashList.Sum(o => o.OverlapLeafCount);
        }

        /// <summary>
        /// 撞心扇数量
        /// </summary>
        private static int CollideLeafCount(Frame frame)
        {
            // Totals each sash's CollidLeafCount property.
            return frame.SashList.Sum(o => o.CollidLeafCount);
        }

        /// <summary>
        /// 扇两侧框铝总长
        /// </summary>
        private static double LeafSideBarsLength(Frame frame)
        {
            // Adds both side bars of every leaf with no type filter. For example, a leaf with 1500
            // and 1500 adds 3000.
            return frame.SashList.Sum(o => o.LeafWindows.Sum(l => l.LeftBar.ActualLength + l.RightBar.ActualLength));
        }

        /// <summary>
        /// 扇上下框铝总长
        /// </summary>
        private static double LeafTopBottomBarsLength(Frame frame)
        {
            // Adds the top and bottom bars of every leaf, so the result equals the top-bar total
            // plus the bottom-bar total.
            return frame.SashList.Sum(o => o.LeafWindows.Sum(l => l.TopBar.ActualLength + l.BottomBar.ActualLength));
        }

        #endregion
    }
}
