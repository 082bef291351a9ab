using System.Collections.Generic;
using CydeTo.DataTools;

namespace Canvas.MyDrawTools
{
    // What the bill of materials reads of a bar: its use, cut and processing, whether it is shown, and what docks
    // to it on each side.
    public partial interface IBar
    {
        BomUsage BarUsage { get; }
        string CutDesc { get; }
        string ProcessingCache { get; set; }
        List<IGrowableDrawObject> AllGrowables { get; }
        List<Mullion> LeftMullions { get; }
        List<Mullion> RightMullions { get; }
    }
}
