using System.ComponentModel;

namespace CydeTo.DataTools.MaterialCC
{
    /// <summary>
    /// 生产中心的订单类型
    /// </summary>
    public enum LSProductType
    {
        #region 产品对象
        /// <summary>
        /// 窗
        /// </summary>
        [Description("窗")]
        Window = 1,

        /// <summary>
        /// 门
        /// </summary>
        [Description("门")]
        Door = 2,
        #endregion

        #region 报表对象
        /// <summary>
        /// 确认单
        /// </summary>	
        [Description("确认单")]
        ConfirmReport = 10,

        /// <summary>
        /// 下料单
        /// </summary>	
        [Description("下料单")]
        BomReport = 11,

        /// <summary>  
        /// 优化单
        /// </summary>	
        [Description("优化单")]
        OptimizerReport = 12,
        #endregion
    }
}
