/*
 * A container holding nested sub-containers that it finds by id or by point, splits along a bar at
 * a point, clears, and draws on a canvas.
 */
using System.Collections.Generic;

namespace Canvas.MyDrawTools
{
    public interface ISplitableContainer : IContainer
    {
        List<ISplitableContainer> SubContainers { get; }

        int SubContainerCount { get; }

        ISplitableContainer GetContainer(string id);

        ISplitableContainer GetContainer(UnitPoint point);

        void Split(IBarWithContainer bar, UnitPoint point);

        void RemoveSubContainers();

        void Draw(ICanvas canvas);
    }
}
