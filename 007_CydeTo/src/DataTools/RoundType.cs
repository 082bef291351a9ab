using System.ComponentModel;

namespace CydeTo.DataTools
{
    /// <summary>
    /// 取整类型
    /// </summary>
    public enum RoundType
    {
        /// <summary>
        /// 向下取整
        /// </summary>
        [Description("向下取整")] RoundDown,
        /// <summary>
        /// 向上取整
        /// </summary>
        [Description("向上取整")] RoundUp,
        /// <summary>
        /// 四舍五入
        /// </summary>
        [Description("四舍五入")] Rounding,
    }
}
