using System;
using System.Linq;
using Canvas.MyDrawTools;
using CydeTo.Model;
using CydeTo.MathUtil;


namespace Canvas
{
    public static partial class WindowCompilerHelper
    {
        /// <summary>
        /// 窗扇客厅封边
        /// </summary>
        /// <param name="frame"></param>
        /// <returns></returns>
        private static double ScreenLeafTopBarLength(Frame frame)
        {
            // Returns 0 for a frame with no sashes or no screen leaves.
            return frame.SashList.Sum(o => o.ScreenLeafs.Sum(l => l.TopBar.ActualLength));
        }

        /// <summary>
        /// 窗扇阳台封边
        /// </summary>
        /// <param name="frame"></param>
        /// <returns></returns>
        private static double ScreenLeafBottomBarLength(Frame frame)
        {
            return frame.SashList.Sum(o => o.ScreenLeafs.Sum(l => l.BottomBar.ActualLength));
        }

        /// <summary>
        /// 窗扇左右封边
        /// </summary>
        /// <param name="frame"></param>
        /// <returns></returns>
        private static double ScreenLeafStileLength(Frame frame)
        {
            // Each leaf adds at most one side bar. If the left bar's leaf_type is 4, 6 or 0, only
            // its length counts and the right bar is ignored, even when it matches too. Otherwise
            // the right bar counts if it matches, and a leaf with neither adds 0.
            return frame.SashList.Sum(o => o.ScreenLeafs.Sum(l =>
                (l.LeftBar.ProfileData.leaf_type == 4
                 || l.LeftBar.ProfileData.leaf_type == 6
                 || l.LeftBar.ProfileData.leaf_type == 0)
                    ? l.LeftBar.ActualLength
                    : ((l.RightBar.ProfileData.leaf_type == 4
                        || l.RightBar.ProfileData.leaf_type == 6
                        || l.RightBar.ProfileData.leaf_type == 0)
                           ? l.RightBar.ActualLength
                           : 0)
                ));
        }

        /// <summary>
        /// 窗扇外面数
        /// </summary>
        /// <param name="frame"></param>
        /// <returns></returns>
        private static int ScreenLeafWithStileCount(Frame frame)
        {
            // Counts leaves, not bars. A leaf with type 4 on both sides counts once.
            return frame.SashList.Sum(o => o.ScreenLeafs.Count(l => l.LeftBar.ProfileData.leaf_type == 4
                || l.RightBar.ProfileData.leaf_type == 4
                )
            );
        }

        /// <summary>
        /// 窗扇里面数
        /// </summary>
        /// <param name="frame"></param>
        /// <returns></returns>
        private static double ScreenLeafSideStileLength(Frame frame)
        {
            // Same left-first rule as ScreenLeafStileLength, with type 3 in place of 4. A leaf whose
            // left bar is 3, 6 or 0 adds only that length, so a matching right bar on the same leaf
            // is not added.
            return frame.SashList.Sum(o => o.ScreenLeafs.Sum(l =>
                (l.LeftBar.ProfileData.leaf_type == 3
                 || l.LeftBar.ProfileData.leaf_type == 6
                 || l.LeftBar.ProfileData.leaf_type == 0)
                    ? l.LeftBar.ActualLength
                    : ((l.RightBar.ProfileData.leaf_type == 3
                        || l.RightBar.ProfileData.leaf_type == 6
                        || l.RightBar.ProfileData.leaf_type == 0)
                           ? l.RightBar.ActualLength
                           : 0)
                ));
        }

        private static int ScreenLeafWithSideStileCount(Frame frame)
        {
            // Counts leaves having type 3 on either side bar, once per leaf.
            return frame.SashList.Sum(o => o.ScreenLeafs.Count(l => l.LeftBar.ProfileData.leaf_type == 3
                || l.RightBar.ProfileData.leaf_type == 3
                )
            );
        }

        private static double ScreenLeafSideBarsLength(Frame frame)
        {
            // Both side bars of every leaf are added, whatever their type. For example, two leaves
            // of 1200 per side give 4800.
            return frame.SashList.Sum(o => o.ScreenLeafs.Sum(l => l.LeftBar.ActualLength + l.RightBar.ActualLength));
        }

        private static double ScreenLeafTopBottomBarsLength(Frame frame)
        {
            // Top plus bottom of every leaf, with no type filter.
            return frame.SashList.Sum(o => o.ScreenLeafs.Sum(l => l.TopBar.ActualLength + l.BottomBar.ActualLength));
        }

        /// <summary>
        /// 高度上方外伸边
        /// </summary>
        /// <param name="frame"></param>
        /// <returns></returns>
        private static double ScreenLeafRailOuterLength(Frame frame)
        {
            // The name test runs only after leaf_type is 1, but a null name on a type 1 bar
            // throws.
            return frame.SashList.Sum(o => o.ScreenLeafs.Sum(l =>
                 l.TopBar.ProfileData.leaf_type == 1 && l.TopBar.ProfileData.name.Contains("外")
                    ? l.TopBar.ActualLength
                    : 0
                ));
        }

        /// <summary>
        /// 高度上方内伸边
        /// </summary>
        /// <param name="frame"></param>
        /// <returns></returns>
        private static double ScreenLeafRailInnerLength(Frame frame)
        {
            // Same as ScreenLeafRailOuterLength with the "内" marker. A name containing both markers
            // counts in both totals.
            return frame.SashList.Sum(o => o.ScreenLeafs.Sum(l =>
                 l.TopBar.ProfileData.leaf_type == 1 && l.TopBar.ProfileData.name.Contains("内")
                    ? l.TopBar.ActualLength
                    : 0
                ));
        }

        /// <summary>
        /// 高度下方外伸边
        /// </summary>
        /// <param name="frame"></param>
        /// <returns></returns>
        private static double ScreenLeafRailLargeSideLength(Frame frame)
        {
            // A leaf counts only if its bottom bar is leaf_type 2. Then the bottom bar's length is
            // added when either the bottom bar's name contains "外" or the top bar's name contains
            // "大". If both hold, it is still added only once.
            return frame.SashList.Sum(o => o.ScreenLeafs.Sum(l =>
                 l.BottomBar.ProfileData.leaf_type == 2 ?
                 ((l.BottomBar.ProfileData.name.Contains("外") || l.TopBar.ProfileData.name.Contains("大")) ? l.BottomBar.ActualLength : 0)
                       : 0
                ));
        }

        /// <summary>
        /// 高度下方内伸边
        /// </summary>
        /// <param name="frame"></param>
        /// <returns></returns>
        private static double ScreenLeafRailSmallSideLength(Frame frame)
        {
            // Same as ScreenLeafRailLargeSideLength, with "内" tested on the bottom bar name and "小" on
            // the top bar name. A leaf whose names carry markers for both ScreenLeafRailLargeSideLength
            // and ScreenLeafRailSmallSideLength adds its bottom length to both totals.
            return frame.SashList.Sum(o => o.ScreenLeafs.Sum(l =>
                 l.BottomBar.ProfileData.leaf_type == 2 ?
                 ((l.BottomBar.ProfileData.name.Contains("内") || l.TopBar.ProfileData.name.Contains("小")) ? l.BottomBar.ActualLength : 0)
                       : 0
                ));
        }

        /// <summary>
        /// 左右两侧窗扇外伸边
        /// </summary>
        /// <param name="frame"></param>
        /// <returns></returns>
        private static double ScreenLeafOuterStileLength(Frame frame)
        {
            // Unlike ScreenLeafStileLength, only type 4 counts here. The left bar wins when both sides
            // are type 4, so the result is at most one side length per leaf.
            return frame.SashList.Sum(o => o.ScreenLeafs.Sum(l =>
                (l.LeftBar.ProfileData.leaf_type == 4)
                ? l.LeftBar.ActualLength
                : ((l.RightBar.ProfileData.leaf_type == 4)
                    ? l.RightBar.ActualLength
                    : 0)
                ));
        }

        /// <summary>
        /// 左右两侧高柜外伸边
        /// </summary>
        /// <param name="frame"></param>
        /// <returns></returns>
        private static double ScreenLeafStileLargeSideLength(Frame frame)
        {
            // Both the type and the "大" marker must be on the same bar. A left bar of type 4
            // without "大" falls through to the right bar.
            return frame.SashList.Sum(o => o.ScreenLeafs.Sum(l =>
                 (l.LeftBar.ProfileData.leaf_type == 4 && l.LeftBar.ProfileData.name.Contains("大"))
                ? l.LeftBar.ActualLength
                : ((l.RightBar.ProfileData.leaf_type == 4 && l.RightBar.ProfileData.name.Contains("大"))
                 ? l.RightBar.ActualLength
                 : 0
                )));
        }

        private static double ScreenLeafStileSmallSideLength(Frame frame)
        {
            // Same as ScreenLeafStileLargeSideLength with "小". A bar whose name holds both "大" and "小"
            // is added to both ScreenLeafStileLargeSideLength and ScreenLeafStileSmallSideLength.
            return frame.SashList.Sum(o => o.ScreenLeafs.Sum(l =>
                 (l.LeftBar.ProfileData.leaf_type == 4 && l.LeftBar.ProfileData.name.Contains("小"))
                ? l.LeftBar.ActualLength
                : ((l.RightBar.ProfileData.leaf_type == 4 && l.RightBar.ProfileData.name.Contains("小"))
                 ? l.RightBar.ActualLength
                 : 0
                )));
        }

        private static double ScreenLeafLeftStileLength(Frame frame)
        {
            // Left-first, one bar per leaf. Type 3 and "左" must both be on the same bar, so a
            // right bar whose name says "左" can still be counted.
            return frame.SashList.Sum(o => o.ScreenLeafs.Sum(l =>
                (l.LeftBar.ProfileData.leaf_type == 3 && l.LeftBar.ProfileData.name.Contains("左"))
                ? l.LeftBar.ActualLength
                : ((l.RightBar.ProfileData.leaf_type == 3 && l.RightBar.ProfileData.name.Contains("左"))
                 ? l.RightBar.ActualLength
                 : 0
                )));
        }

        private static double ScreenLeafRightStileLength(Frame frame)
        {
            // Same as ScreenLeafLeftStileLength with "右".
            return frame.SashList.Sum(o => o.ScreenLeafs.Sum(l =>
                 (l.LeftBar.ProfileData.leaf_type == 3 && l.LeftBar.ProfileData.name.Contains("右"))
                ? l.LeftBar.ActualLength
                : ((l.RightBar.ProfileData.leaf_type == 3 && l.RightBar.ProfileData.name.Contains("右"))
                 ? l.RightBar.ActualLength
                 : 0
                )));
        }
    }
}
