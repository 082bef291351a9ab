using System;
using System.Linq;
using CydeTo.DataTools;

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

        /// <summary>
        /// 推拉扇的报价变量，然后假中梃和每扇(先玻扇后纱扇)的辅料，扇在哪条轨道上
        /// </summary>
        public void CalcAuxBar(Compiler compiler, Action<IBar, Compiler> calcAuxBar)
        {
            compiler.Produce("来源", "推拉");
            compiler.Produce("扇数", LeafWindows.Count);
            compiler.Produce("纱扇", ScreenLeafs.Count > 0 ? "带" : "不带");
            compiler.Produce("推拉轨道数量", MaxTrackNo + 1);
            FakeMullions.Where(b => b.ProfileData != null).ToList().ForEach(b => calcAuxBar(b, compiler));
            foreach (var leaf in Leafs)
            {
                compiler.Produce("轨道位置", leaf.TrackNo + 1);
                leaf.CalcLeafAuxBar(compiler, calcAuxBar);
            }
        }

        /// <summary>
        /// 扇料的公式在扇排好时已定，推拉扇自身没有公式
        /// </summary>
        public void SetFormula(Compiler compiler)
        {
        }

        /// <summary>
        /// 按订单颜色给每扇上色
        /// </summary>
        public void CalcColor(IColorInfo orderInfo)
        {
            Leafs.ForEach(l => l.CalcColor(orderInfo));
        }

        // The sash's bars are counted with its leaves' bars, so it adds no length of its own to the frame's colour
        // rows and keeps the order's colours.
        public bool ObjType
        {
            get { return false; }
        }

        public double GetValue()
        {
            return 0;
        }

        public void SetColorInfo(IColorInfo color, out IColorInfo myColor)
        {
            myColor = color;
        }
    }
}
