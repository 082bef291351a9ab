/*
 * Four side positions; declaration order gives Top 0, Right 1, Bottom 2, Left 3.
 */
namespace GridCanvas.MyDrawTools
{
    /// <summary>
    /// 左上右下枚举
    /// </summary>
    public enum BarPostion
    {
        Top,
        Right,
        Bottom,
        Left,
    }
}
