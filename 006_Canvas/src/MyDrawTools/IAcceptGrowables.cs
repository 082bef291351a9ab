/*
 * Draw objects that hit-test a canvas point and take a growable into a given container, returning
 * a draw object.
 */
using Newtonsoft.Json;
using Canvas.MyDrawTools.ThreeD.Dto;

namespace Canvas.MyDrawTools
{
    public interface IAcceptGrowables : IDrawObject, IProviderContainer
    {
        bool HitTest(ICanvas canvas, UnitPoint point);

        IDrawObject AddGrowable(IHaveContainer growable, IContainer container);
    }
}
