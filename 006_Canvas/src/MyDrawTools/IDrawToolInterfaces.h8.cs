using CydeTo.DataTools;
using GridCanvas.MyDrawTools;

namespace Canvas.MyDrawTools
{
    // What the bill of materials reads of a joining piece.
    public partial interface ICoupleObject : IBar
    {
        BarDirType BarDirType { get; }
        CydeTo.DataTools.BarCutType CutType { get; }
        string Color { get; }
        string ObjType { get; }
        double Length { get; }
        double Size { get; }
        bool CircleLength { get; }
        int ExstrudedQuantity { get; }
        bool HasLeftCoverBar { get; }
        bool HasRightCoverBar { get; }
        Bar LeftCoverBar { get; }
        Bar RightCoverBar { get; }
        void SetColorInfo(IColorInfo color, out IColorInfo myColor);
    }

    // The colour totals of a piece that colours itself: the kind of rows it adds to and the length it adds.
    public partial interface IColorCaculator
    {
        bool ObjType { get; }
        double GetValue();
        void SetColorInfo(IColorInfo color, out IColorInfo myColor);
    }

    // A piece that works out its own auxiliary bars first sets up its formulas.
    public partial interface IAuxBarCaculator
    {
        void SetFormula(Compiler compiler);
    }
}
