using System.Collections.Generic;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 具有窗体的对象
    /// </summary>
    public interface IHasLeafWindows : IHasLeafs
    {
        /// <summary>
        /// 所有的窗体
        /// </summary>
        List<LeafWindow> LeafWindows { get; }
    }
}
