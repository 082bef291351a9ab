using System.ComponentModel;

namespace CydeTo.DataTools
{
    /// <summary>
    /// 仓库模块类型
    /// </summary>
    public enum StockType
    {
        /// <summary>
        /// venus仓库
        /// </summary>
        [Description("venus")]
        UseVenus = 0,
        /// <summary>
        /// 2017对接的仓库
        /// </summary>
        [Description("2017对接")]
        Use2017Stock = 1
    }
}
