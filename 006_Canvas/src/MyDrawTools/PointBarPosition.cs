/*
 * Six relative positions; the default value 0 is Out, then In.
 */
namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 共线点相对水槽的位置
    /// </summary>
    public enum PointBarPosition
    {
        Out,
        In,
        Up,
        Down,
        Left,
        Right,
    }
}
