/*
 * Which heights a screen leaf labels; None is zero, the default.
 */
namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 纱扇标出的高度：做法高度、离地高度、两者都标或都不标
    /// </summary>
    public enum DimType
    {
        None = 0,
        MakeHeight,
        ToGroundHeight,
        All,
    }
}
