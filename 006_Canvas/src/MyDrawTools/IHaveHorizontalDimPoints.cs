using System.Collections.Generic;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// Vertical reference lines at the X positions that horizontal dimension lines should mark.
    /// </summary>
    public interface IHaveHorizontalDimPoints
    {
        IEnumerable<ReferenceSnapLine> GetDimPoints();
    }
}
