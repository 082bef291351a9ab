/*
 * Leaf holders that also list their ScreenLeaf items beside the inherited Leafs.
 */
using System.Collections.Generic;

namespace Canvas.MyDrawTools
{
    public interface IHasScreenLeafs:IHasLeafs
    {
        /// <summary>
        /// 所有的窗体
        /// </summary>
        List<ScreenLeaf> ScreenLeafs { get; }
    }
}
