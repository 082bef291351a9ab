using System.Collections.Generic;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// X positions that horizontal dimension lines should mark.
    /// </summary>
    public interface IHaveHorizontalDimPoints
    {
        IEnumerable<double> DimXs { get; }
    }
}
