namespace CydeTo.DataTools
{
    /// <summary>
    /// 颜色信息接口
    /// </summary>
    public interface IColorInfo
    {
        /// <summary>
        /// 内部颜色
        /// </summary>
        string innerColor { get; }

        /// <summary>
        /// 外部颜色
        /// </summary>
        string outterColor { get; }

        /// <summary>
        /// 总体颜色
        /// </summary>
        string Color { get; }

        /// <summary>
        /// 反颜色
        /// </summary>
        string ReverseColor { get; }
    }
}
