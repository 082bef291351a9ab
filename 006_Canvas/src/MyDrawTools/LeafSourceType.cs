/*
 * Enums for where a leaf comes from, whether it holds glass or screen, and which side a new frame
 * joins on. Each starts at 0, and the later members follow declaration order.
 */
namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 扇从哪里来：用户点出的扇、推拉窗的扇、对开扇、平移对开扇、提升扇、对开百叶扇
    /// </summary>
    public enum LeafSourceType
    {
        UserPoint = 0,
        SashLeaf,
        DoubleLeaf,
        MoveDoubleLeaf,
        RaiseLeaf,
        DoubleLouverLeaf,
    }

    /// <summary>
    /// 扇里装的是玻璃还是纱网
    /// </summary>
    public enum LeafFillType
    {
        Glass = 0,
        Screen = 1,
    }

    /// <summary>
    /// 新框接在选中的框的哪一边
    /// </summary>
    public enum FrameJoinLocation
    {
        Left = 0,
        Right,
        Top,
        Bottom,
    }
}
