using System.ComponentModel;

namespace CydeTo.DataTools
{
    /// <summary>
    /// 入库的类型
    /// </summary>
    public enum WhBomType
    {
        /// <summary>
        /// 型材类
        /// </summary>
        [Description("型材")]
        Profile,
        /// <summary>
        /// 配件类
        /// </summary>
        [Description("配件")]
        Addon,
        /// <summary>
        /// 玻璃类
        /// </summary>
        [Description("玻璃")]
        Glass,
    }
}
