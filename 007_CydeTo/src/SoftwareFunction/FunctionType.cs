using System.ComponentModel;

namespace CydeTo.SoftwareFunction
{
    /// <summary>
    /// 软件功能分类
    /// </summary>
    public enum FunctionType
    {
        /// <summary>
        /// 通用功能
        /// </summary>
        [Description("通用功能")]
        Common,

        /// <summary>
        /// CC厂家功能
        /// </summary>
        [Description("CC厂家功能")]
        CcFactory,

        /// <summary>
        /// CC经销商功能
        /// </summary>
        [Description("CC经销商功能")]
        CcAgency,

        /// <summary>
        /// CC移动APP功能
        /// </summary>
        [Description("CC移动APP功能")]
        CcApp,

        /// <summary>
        /// 和ERP对接功能
        /// </summary>
        [Description("和ERP对接功能")]
        Erp
    }
}
