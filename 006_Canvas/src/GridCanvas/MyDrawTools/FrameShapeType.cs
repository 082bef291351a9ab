/*
 * Three frame shape values, numbered StraightV 0, StraightH 1, Straight45 2.
 */
namespace GridCanvas.MyDrawTools
{
    /// <summary>
    /// 框的样式
    /// </summary>
    public enum FrameShapeType
    {
        StraightV,
        StraightH,
        Straight45,
    }
}
