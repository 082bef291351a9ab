/*
 * Describes one hardware item on a leaf, a handle or a lock: the side it sits on, indoors or
 * outdoors, the chosen addon, and whether it collides with a neighbour's.
 */
using CydeTo.DataTools;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 扇上的一件五金：执手或锁，装在哪一边、室外还是室内，选的是哪件五金
    /// </summary>
    public class CadAddonType
    {
        public Leaf.LeafAddonType AddonType { get; set; }

        public Leaf.HanlePostion Postion { get; set; }

        public AddonData Addon { get; set; }

        public bool IsOuter { get; set; }

        /// <summary>
        /// 与邻扇同一位置上的五金相撞，俯视图只画一件
        /// </summary>
        public bool IsCollisonPosition { get; set; }
    }
}
