/*
 * Builds the default lock settings for an open way. It sets the sash to that way and rebuilds its
 * leaves, then adds two entries per leaf, left then right. Glass leaves come before screen leaves,
 * and entries are numbered in order.
 */
using System.Collections.Generic;
using System.Linq;
using CydeTo.DataTools.Addon;

namespace Canvas.MyDrawTools
{
    public partial class Sash
    {
        /// <summary>
        /// 一种开启方式的锁点位：每扇左右各一个，先玻扇后纱扇。
        /// 靠框的一边装在墙面上(Side)，与邻扇相搭的一边装在扇面上(Overlap)。
        /// </summary>
        public List<SashLockModel> CalcInitLockSettingItemByOpenWay(string sashOpenWay)
        {
            // This changes the sash itself: its open way and leaves stay as they are built here.
            SashOpenWay = sashOpenWay;
            AnalyseSashViaOpenWayString();
            var result = new List<SashLockModel>();
            AddLockItems(result, LeafWindows.Cast<Leaf>().ToList(), LeafFillType.Glass, sashOpenWay);
            AddLockItems(result, ScreenLeafs.Cast<Leaf>().ToList(), LeafFillType.Screen, sashOpenWay);
            return result;
        }

        private static void AddLockItems(List<SashLockModel> result, List<Leaf> leafs, LeafFillType fillType, string sashOpenWay)
        {
            for (int i = 0; i < leafs.Count; i++)
            {
                foreach (var anchor in new[] { HandleAnchor.Left, HandleAnchor.Right })
                {
                    // Two glass leaves give four entries: leaf 0 left Side, leaf 0 right Overlap,
                    // leaf 1 left Overlap, leaf 1 right Side. A lone leaf has both sides at the
                    // frame.
                    bool atFrame = anchor == HandleAnchor.Left ? i == 0 : i == leafs.Count - 1;
                    result.Add(new SashLockModel
                    {
                        Index = result.Count,
                        Openway = sashOpenWay,
                        LeafIndex = i,
                        TradeNo = leafs[i].TrackNo,
                        LeafType = leafs[i].LeafSourceType,
                        LeafFillType = fillType,
                        Anchor = anchor,
                        LockAndHandlePosition = atFrame ? LockAndHandlePosition.Side : LockAndHandlePosition.Overlap,
                        Handles = new List<Handle>(),
                    });
                }
            }
        }
    }
}
