namespace GridCanvas
{
    /// <summary>
    /// 格条设计的框：一块玻璃里的格条布局
    /// </summary>
    public partial class GridFrame
    {
    }
}
