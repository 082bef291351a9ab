using System.ComponentModel;

namespace CydeTo.DataTools
{
    /// <summary>
    /// 表示出入库的业务类型
    /// </summary>
    public enum WhOpType
    {
        /// <summary>
        /// 入库
        /// </summary>
        [Description("入库")]
        InStock,
        /// <summary>
        /// 出库
        /// </summary>
        [Description("出库")]
        OutStock,
    }
}
