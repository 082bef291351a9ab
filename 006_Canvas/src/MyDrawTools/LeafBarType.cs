/*
 * Names the use of a leaf profile. Only Normal has an explicit value, 0, and the rest are numbered
 * in declaration order, so inserting a member shifts the stored numbers.
 */
using System.ComponentModel;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 扇料的用途(型材的 leaf_type)：普通扇料、增高料、锁边料、假子母扇料等
    /// </summary>
    public enum LeafBarType
    {
        [Description("普通")] Normal = 0,
        [Description("增单边")] GrowOneside,
        [Description("增对边")] GrowCrossSide,
        [Description("增上")] GrowUp,
        [Description("增下")] GrowDown,
        [Description("增左")] GrowLeft,
        [Description("非骨架锁状边梃")] NonSkeletonLock,
        [Description("外挂门非骨架锁状边梃")] UNonSkeletonLock,
        [Description("纱窗密封夹桩")] WindowSealLock,
        [Description("纱窗开启锁")] WindowOpenLock,
        [Description("假子母扇边梃")] FakeDoubleLeaf,
        [Description("假子母扇挺档")] FakeDoubleTing,
        [Description("移门下方")] MoveBottom,
    }
}
