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
        bool IsVisibility { get; }
        string ProcessingCache { get; set; }
        List<IGrowableDrawObject> AllGrowables { get; }
        List<Mullion> UpMullions { get; }
        List<Mullion> DownMullions { get; }
        List<Mullion> LeftMullions { get; }
        List<Mullion> RightMullions { get; }
    }
}
