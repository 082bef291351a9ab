/*
 * Joins the fill, frame docking and growing contracts with a read-only children sequence, a grow
 * point lookup per child, and a parameterless AfterAdded hook.
 */
using System.Collections.Generic;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 打包图形对象定义
    /// </summary>
    public interface IPackagedDrawObject : IFillable, IFrameDockable, ICanDockToFrame, IGrowableDrawObject
    {
        /// <summary>
        /// 打出来的图片对象
        /// </summary>
        IEnumerable<IDrawObject> Children { get; }

        UnitPoint GetGrowPoint(IDrawObject child);

        void AfterAdded();
    }
}
