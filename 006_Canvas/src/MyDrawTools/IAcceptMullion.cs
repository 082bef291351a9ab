/*
 * Draw objects that hit-test a canvas point, add a mullion at a point, and expose their mullions.
 */
using System.Collections.Generic;

namespace Canvas.MyDrawTools
{
    public interface IAcceptMullion : IDrawObject
    {
        bool HitTest(ICanvas canvas, UnitPoint point);

        IDrawObject AddMullion(Mullion mullion, UnitPoint point);

        List<Mullion> Mullions { get; }
    }
}
