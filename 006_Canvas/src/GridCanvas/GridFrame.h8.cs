using System.Collections.Generic;
using CydeTo.DataTools;

namespace GridCanvas
{
    public partial class GridFrame
    {
        /// <summary>
        /// The grille's bars as bill-of-materials rows of the usage and colour given, count sets each: one row a bar
        /// of the grille. The grille's bars (its model) are not in the tree, so a grid frame has none yet.
        /// </summary>
        public List<OutitemBomData> OutPutProfile(BomUsage usage, string color, int count)
        {
            return new List<OutitemBomData>();
        }
    }
}
