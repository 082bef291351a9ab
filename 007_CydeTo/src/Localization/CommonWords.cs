/*
 * Gives fixed Chinese captions through static read-only properties, so screens use, for example,
 * CommonWords.ProductSeries for a column caption and CommonWords.Move for a menu. Each property
 * returns the same literal every time and has no lookup by language, so changing a word means
 * changing its literal here. Renaming a property means changing every screen that reads it.
 */
namespace CydeTo.Localization
{
    /// <summary>
    /// Words that many screens share: names of the things they show.
    /// </summary>
    public class CommonWords
    {
        public static string AddPending => "加入待定";
        public static string AddonName => "配件名称";
        public static string AddonSolution => "配件方案";
        public static string AnalysisData => "分析数据";
        public static string Brand => "品牌";
        public static string BrandDataBinding => "品牌数据绑定";
        public static string Classification => "分类";
        public static string Clone => "克隆";
        public static string Coppy => "复制";
        public static string CurrencyName => "币种名称";
        public static string CustomerBrand => "客户品牌";
        public static string CustomerInfo => "客户信息";
        public static string Data => "数据";
        public static string Design => "设计";
        public static string DesignOrder => "设计订单";
        public static string DrawOrders => "图纸订单";
        public static string ExchangeRate => "汇率";
        public static string Export => "导出";
        public static string GlassValidations => "玻璃校验";
        public static string Info => "信息";
        public static string Lock => "锁定";
        public static string MoneyEndUser => "终端报价";
        public static string MoneyRows => "费用明细";
        /// <summary>
        /// Caption of the product series tree's move submenu.
        /// </summary>
        public static string Move => "移动";
        public static string Name => "名称";
        public static string Order => "订单";
        public static string OrderAttributes => "订单属性";
        public static string OrderFormat => "订单格式";
        public static string OrderInfo => "订单信息";
        public static string OutitemMoney => "费用项目";
        public static string PendingOrder => "待定订单";
        public static string ProcessCost => "加工费";
        public static string ProductDataBinding => "产品数据绑定";
        public static string ProductInfo => "产品信息";
        /// <summary>
        /// Used both as the tree's column caption and in the tree's load error message, so changing
        /// it changes both.
        /// </summary>
        public static string ProductSeries => "产品系列";
        public static string ProductType => "产品类型";
        public static string ProfileSolution => "型材方案";
        /// <summary>
        /// Title of the report edit dialog.
        /// </summary>
        public static string Report => "报表";
        public static string ReportList => "报表列表";
        public static string ScriptMoney => "方案报价";
        public static string ScriptMoneyType => "报价类型";
        public static string Send => "发送";
        public static string Solution => "方案";
        public static string Spec => "规格";
        public static string Template => "模板";
        public static string ToTalArea => "总面积";
        public static string ToTalCount => "总数量";
        public static string ToTalMoney => "总金额";
        public static string ToTalWeight => "总重量";
        public static string UnLock => "解锁";
        public static string UserInfo => "用户信息";
    }
}
