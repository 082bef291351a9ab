using System.Collections.Generic;
using CydeTo.DataTools;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 型材杆件：边框、中梃、扇的边
    /// </summary>
    public partial interface IBar : IDrawObject
    {
        UnitPoint P1 { get; }
        UnitPoint P2 { get; }
        BarPosition Position { get; set; }
        IDrawObject Owner { get; }
        double Left { get; }
        double Right { get; }
        double Top { get; }
        double Bottom { get; }
        double LeftA { get; }
        double RightA { get; }
        double TopA { get; }
        double BottomA { get; }
        double ActualLength { get; }
        CydeTo.DataTools.ProfileData ProfileData { get; set; }
        List<IGrowableDrawObject> UpGrowables { get; }
        List<IGrowableDrawObject> DownGrowables { get; }
        List<IGrowableDrawObject> LeftGrowables { get; }
        List<IGrowableDrawObject> RightGrowables { get; }
    }

    /// <summary>
    /// 长到所在格子(四根杆件之间)的图元：玻璃、扇
    /// </summary>
    public interface IGrowableDrawObject : IDrawObject
    {
        void GrowToContainer();
    }

    /// <summary>
    /// 停靠在框上的图元
    /// </summary>
    public interface ICanDockToFrame
    {
        Frame DockingFrame { get; set; }
    }

    /// <summary>
    /// Where a bar sits; the description is the position the formulas and notes name (定位).
    /// </summary>
    public enum BarPosition
    {
        [System.ComponentModel.Description("上")] Top,
        [System.ComponentModel.Description("下")] Bottom,
        [System.ComponentModel.Description("左")] Left,
        [System.ComponentModel.Description("右")] Right,
        [System.ComponentModel.Description("左上")] TopLeft,
        [System.ComponentModel.Description("右上")] TopRight,
        [System.ComponentModel.Description("左下")] BottomLeft,
        [System.ComponentModel.Description("右下")] BottomRight,
        LeftMiddleBar,
        RightMiddleBar,
        IBarUp,
        IBarDown,
        IBarLeft,
        IBarRight,
    }
}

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
