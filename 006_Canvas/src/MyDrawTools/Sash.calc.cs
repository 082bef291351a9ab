using System.Linq;

namespace Canvas.MyDrawTools
{
    // 推拉窗玻扇的边：靠框的边、与别的轨道的扇搭接的边、与同一轨道的扇相撞的边
    public partial class Sash
    {
        /// <summary>
        /// 靠着框的扇边数：两端的扇各一边
        /// </summary>
        public int SideLeafCount
        {
            get { return LeafWindows.Count == 0 ? 0 : 2; }
        }

        /// <summary>
        /// 搭接的扇边数：相邻两扇在不同轨道时各计一边
        /// </summary>
        public int OverlapLeafCount
        {
            get { return 2 * LeafWindows.Zip(LeafWindows.Skip(1), (a, b) => a.TrackNo != b.TrackNo).Count(x => x); }
        }

        /// <summary>
        /// 相撞的扇边数：相邻两扇在同一轨道时各计一边
        /// </summary>
        public int CollidLeafCount
        {
            get { return 2 * LeafWindows.Zip(LeafWindows.Skip(1), (a, b) => a.TrackNo == b.TrackNo).Count(x => x); }
        }
    }
}
