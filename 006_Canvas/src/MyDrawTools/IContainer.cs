using System.Collections.Generic;
using Canvas.MyDrawTools.ThreeD.Dto;

namespace Canvas.MyDrawTools
{
    public interface IContainer
    {
        /// <summary>
        /// 唯一标识
        /// </summary>
        string Id { get; }

        /// <summary>
        /// 左侧横条
        /// </summary>
        IBar Left { get; }

        /// <summary>
        /// 上侧横条
        /// </summary>
        IBar Top { get; }

        /// <summary>
        /// 下侧横条
        /// </summary>
        IBar Bottom { get; }

        /// <summary>
        /// 右侧横条
        /// </summary>
        IBar Right { get; }

        /// <summary>
        /// Matches IHaveContainer.NeedSquard, which asks the container to stay square.
        /// </summary>
        bool IsSquare { get; }

        /// <summary>
        /// Corner points of the container outline, used together with Contains for hit tests.
        /// </summary>
        IEnumerable<UnitPoint> Vertrices { get; }

        /// <summary>
        /// 判断当前容器是否包含指定点
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        bool Contains(UnitPoint point);

        /// <summary>
        /// 容器的四根边
        /// </summary>
        IEnumerable<IBar> Bars { get; }
    }
}
