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
        string innerColor { get; set; }

        /// <summary>
        /// 外部颜色
        /// </summary>
        string outterColor { get; set; }

        /// <summary>
        /// 总体颜色
        /// </summary>
        string Color { get; }

        /// <summary>
        /// 反颜色
        /// </summary>
        string ReverseColor { get; }

        /// <summary>
        /// 生产方式
        /// </summary>
        string Method { get; }

        /// <summary>
        /// 是否按理论计算
        /// </summary>
        bool Rationale { get; }
    }
}
