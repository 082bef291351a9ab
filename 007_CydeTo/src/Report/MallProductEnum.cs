/*
 * Declares three enums for mall products: status, source and tag type. Every member has an
 * explicit value starting at 1 and a Description label.
 */
using System.ComponentModel;

namespace CydeTo.Report
{
    /// <summary>
    /// 产品状态
    /// </summary>
    public enum MallProductForStatus
    {
        /// <summary>
        /// No member is 0, so default(MallProductForStatus) and other unset values match no named
        /// status.
        /// </summary>
        [Description("待处理")]
        Pending = 1,

        [Description("下架")]
        SoldOut = 2,

        [Description("上架")]
        Putaway = 3
    }

    /// <summary>
    /// 产品来源
    /// </summary>
    public enum MallProductForSource
    {
        [Description("厂家")]
        Manufacturers = 1,

        [Description("经销商")]
        Dealer = 2
    }

    /// <summary>
    /// 标签类型
    /// </summary>
    public enum MallTagForType
    {
        [Description("特性标签")]
        PropertyTag = 1,

        [Description("功能标签")]
        FunctionTag = 2,

        [Description("CC Tag")]
        CCReportTag = 3
    }
}
