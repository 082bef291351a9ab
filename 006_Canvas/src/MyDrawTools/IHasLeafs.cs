using System.Collections.Generic;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 具有扇的容器(窗户，门，百叶窗，卷闸门，交错栅，防盗窗)
    /// </summary>
    public interface IHasLeafs
    {
        /// <summary>
        /// 所有的扇
        /// </summary>
        List<Leaf> Leafs { get; }
    }
}
