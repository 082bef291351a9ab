using System.Collections.Generic;
using CydeTo.DataTools;
using GridCanvas.MyDrawTools;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 停靠在框的格子里、随框的杆件生长的图元
    /// </summary>
    public interface IFrameDockable
    {
    }

    /// <summary>
    /// 可开启的部分(扇)
    /// </summary>
    public interface IOpening
    {
    }

    /// <summary>
    /// 相邻的扇可以搭接
    /// </summary>
    public interface ISupportOverlap
    {
    }

    /// <summary>
    /// 由杆件组成的图元
    /// </summary>
    public interface IHaveBars
    {
    }

    /// <summary>
    /// 与其他图元有关联(如扇和它的纱扇)
    /// </summary>
    public interface IHaveRelation
    {
    }

    /// <summary>
    /// 保存所停靠的框的 Guid，读入后据此挂回框上
    /// </summary>
    public interface IHaveDockingFrameId
    {
        string DockingFrameId { get; set; }
    }

    /// <summary>
    /// 门窗构件，分门和窗
    /// </summary>
    public interface IComponent
    {
        ComponentType ComponentType { get; set; }
    }

    /// <summary>
    /// 可以提供参考线的图元
    /// </summary>
    public interface ISupportReferenceLine
    {
    }

    /// <summary>
    /// 拼接两个框的图元(拼管、转角)
    /// </summary>
    public partial interface ICoupleObject : IDrawObject
    {
        double CoupleWidth { get; }
        List<Frame> Frames { get; }
    }

    /// <summary>
    /// 可旋转、镜像的图元
    /// </summary>
    public interface ISupportTransform
    {
    }

    /// <summary>
    /// 可并组、可分割的扇
    /// </summary>
    public interface IDivideGroup
    {
    }

    /// <summary>
    /// 有标准尺寸的扇
    /// </summary>
    public interface IStandardLeaf
    {
    }

    /// <summary>
    /// 填在格子里的材料：玻璃、纱网、蜂窝板
    /// </summary>
    public interface IFillable
    {
    }
}

namespace Canvas.MyDrawTools
{
    public partial interface ICoupleObject
    {
        UnitPoint P1 { get; }
        UnitPoint P2 { get; }
    }
}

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
