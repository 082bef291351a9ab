/*
 * Supplies Y coordinates, as doubles, for vertical dimensioning.
 */
using System.Collections.Generic;

namespace Canvas.MyDrawTools
{
    public interface IHaveVerticalDimPoints
    {
        IEnumerable<double> DimYs { get; }
    }
}
