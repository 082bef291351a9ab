/*
 * Numbers the user operations of three areas and gives each one a Chinese display label through a
 * DescriptionAttribute. The areas are project editing (4–13), the strip designer (19–40) and the
 * factory edition (41–73). Most strip and factory members carry no explicit number and count up by
 * one from the last explicit value. Inserting, removing or reordering such members therefore
 * renumbers every implicit member after them. Gaps are left unassigned between the groups.
 */
using System.ComponentModel;

namespace CydeTo.AnalysisService
{
    // 操作类型 ， 通过操作跳转
    public enum AnalysisOperation
    {
        /// <summary>
        /// Numbering starts at 4, so 0 to 3 match no member.
        /// </summary>
        [Description("项目编辑--图纸确认")]
        ImageConfirm = 4,           // 图纸确认
        [Description("项目编辑--报价确认")]
        MoneyConfirm = 5,           // 报价确认
        [Description("项目编辑--意向单打印")]
        PendingPrint = 6,           // 意向单打印
        [Description("项目编辑--批量下单")]
        BulkOrder = 7,              // 批量下单
        [Description("项目编辑--生成确认单")]
        GeneraterConfirmReport = 8, // 生成确认单
        [Description("项目编辑--订单打印")]
        OrderPrint = 9,             // 订单打印
        [Description("项目编辑--原单添加")]
        OriginalImage = 10,          // 原单添加
        [Description("项目编辑--添加经销商")]
        AddCustomer = 11,           // 添加经销商
        [Description("项目编辑--搜索")]
        Search = 12,                // 项目搜索

        /// <summary>
        /// This is the last project-editing value; 14 to 18 stay unused before the strip group.
        /// </summary>
        [Description("项目编辑--优化")]
        Optimizer = 13,                // 项目优化

        // For Strip Design
        [Description("格条设计器--登录")]
        StripLogin = 19,                // 格条设计器-登录
        [Description("格条设计器--新增模板")]
        StripAdd = 20,                  // 格条设计器-新增模板
        [Description("格条设计器--编辑模板")]
        StripEdit = 21,                 // 格条设计器-编辑模板
        /// <summary>
        /// From here each strip member takes the previous value plus one: StripFrame is 22,
        /// StripGrid 23, and so on down to StripFlower at 40.
        /// </summary>
        [Description("格条设计器--画外框")]
        StripFrame,                     // 格条设计器-外框线
        [Description("格条设计器--画格条")]
        StripGrid,                      // 格条设计器-格条线
        [Description("格条设计器--量尺寸")]
        StripMeasure,                   // 格条设计器-量线尺寸
        [Description("格条设计器--裁剪")]
        StripCut,                        // 格条设计器-封口裁剪
        [Description("格条设计器--延长")]
        StripLength,                    // 格条设计器-封口延长
        [Description("格条设计器--参考线")]
        StripGuides,                    // 格条设计器-参考线
        [Description("格条设计器--标注")]
        StripNote,                      // 格条设计器-标注
        [Description("格条设计器--删除")]
        StripDelete,                    // 格条设计器-删除
        [Description("格条设计器--材料管理")]
        StripProfile,                   // 格条设计器-材料管理
        [Description("格条设计器--配件库")]
        StripAddon,                     // 格条设计器-配件库
        [Description("格条设计器--辅料库")]
        StripProfileItem,               // 格条设计器-辅料库 
        [Description("格条设计器--显示结点")]
        StripCross,                     // 格条设计器-显示结点
        [Description("格条设计器--屏幕居中")]
        StripCenter,                    // 格条设计器-屏幕中心
        [Description("格条设计器--画布平移")]
        StripMove,                      // 格条设计器-移动画布
        [Description("格条设计器--撤销")]
        StripBack,                      // 格条设计器-回退撤销
        [Description("格条设计器--重做")]
        StripReDo,                      // 格条设计器-向前重置
        [Description("格条设计器--材料计算")]
        StripCalc,                      // 格条设计器-材料计算
        [Description("格条设计器--导出Excel")]
        StripOutExcel,                  // 格条设计器-导出Excel
        /// <summary>
        /// StripFlower is implicitly 40, directly below MasterLogin's explicit 41. A member added
        /// after it would also get 41 and share MasterLogin's value.
        /// </summary>
        [Description("格条设计器--花件库")]
        StripFlower,                    // 格条设计器-花件库

        // Master
        [Description("厂家版稳定版--登录")]
        MasterLogin = 41,              // 厂家-登录
        /// <summary>
        /// MasterAddPending is implicitly 42. The factory group keeps counting by one and ends with
        /// MasterSalesMgmt at 73.
        /// </summary>
        [Description("厂家版稳定版--添加意向单")]
        MasterAddPending,              // 厂家-添加意向单
        [Description("厂家版稳定版--批量下单")]
        MasterBatchPending,            // 厂家-批量下单
        [Description("厂家版稳定版--保存意向单")]
        MasterSavePending,             // 厂家-保存意向单
        [Description("厂家版稳定版--添加客户资料")]
        MasterAddCust,                 // 厂家-添加客户资料
        [Description("厂家版稳定版--意向单打印")]
        MasterPrintPending,            // 厂家-意向单打印
        [Description("厂家版稳定版--添加订单")]
        MasterAddOrder,                // 厂家-添加订单
        [Description("厂家版稳定版--意向单列表")]
        MasterPendingList,             // 厂家-意向单列表
        [Description("厂家版稳定版--订单打印")]
        MasterPrintOrder,              // 厂家-订单打印
        [Description("厂家版稳定版--订单优化")]
        MasterOrderOptimize,           // 厂家-订单优化
        /// <summary>
        /// Value 51. It has the same Description text as MasterBatchPending (43), so the label
        /// alone does not tell the two apart.
        /// </summary>
        [Description("厂家版稳定版--批量下单")]
        MasterBatchOrder,              // 厂家-批量下单
        [Description("厂家版稳定版--删除订单")]
        MasterDelOrder,                // 厂家-删除订单
        [Description("厂家版稳定版--删除意向单")]
        MasterDelPending,              // 厂家-删除意向单
        [Description("厂家版稳定版--导出Excel")]
        MasterExcel,                   // 厂家-导出表格
        [Description("厂家版稳定版--订单审核")]
        MasterCheckOrder,              // 厂家-订单审核
        [Description("厂家版稳定版--订单反审核")]
        MasterUnCheckOrder,            // 厂家-订单反审核
        [Description("厂家版稳定版--订单列表")]
        MasterOrderList,               // 厂家-订单列表
        /// <summary>
        /// Value 58. It has the same Description text as MasterAddCust (45), so only the numeric
        /// value separates them.
        /// </summary>
        [Description("厂家版稳定版--添加客户资料")]
        MasterAddCustWithOrder,        // 厂家-添加客户资料
        [Description("厂家版稳定版--保存订单")]
        MasterSaveOrder,               // 厂家-保存订单
        [Description("厂家版稳定版--意向单流程")]
        MasterPendingProcess,          // 厂家-意向单流程
        [Description("厂家版稳定版--合同管理")]
        MasterContractMgmt,            // 厂家-合同管理
        [Description("厂家版稳定版--窗型图库")]
        MasterWindowLibrary,           // 厂家-窗型图管理
        [Description("厂家版稳定版--客户管理")]
        MasterCustomerMgmt,            // 厂家-客户管理
        [Description("厂家版稳定版--产品管理")]
        MasterProductMgmt,             // 厂家-产品管理
        /// <summary>
        /// Value 65. It has no Master prefix but lies inside the factory range, and moving it would
        /// shift every later value.
        /// </summary>
        [Description("厂家版稳定版--材料方案")]
        MaterialPara,                  // 厂家-材料方案
        [Description("厂家版稳定版--数据统计")]
        MasterBigData,                 // 厂家-数据统计
        [Description("厂家版稳定版--设置")]
        MasterSetting,                 // 厂家-设置
        [Description("厂家版稳定版--画图统计")]
        MasterStatistics,              // 厂家-画图统计
        [Description("厂家版稳定版--生产管理")]
        MasterProducitionMgmt,         // 厂家-生产管理
        [Description("厂家版稳定版--CC仓库管理")]
        MasterStore,                   // 厂家-CC仓库管理
        [Description("厂家版稳定版--余料仓库")]
        MasterRemainder,               // 厂家-余料仓库
        [Description("厂家版稳定版--型材优化")]
        MasterProfileOptim,            // 厂家-型材优化
        /// <summary>
        /// Value 73, the highest. Members added after it start at 74 and leave all earlier numbers
        /// unchanged.
        /// </summary>
        [Description("厂家版稳定版--销售单管理")]
        MasterSalesMgmt                // 厂家-销售单管理
    }
}
