/*
 * Holds one accessory record as plain settable properties, each tagged with a Description caption.
 * Most fields are text. Weight is a double, and cost and sale_price are decimals. Nothing in the
 * class validates or converts the values.
 */
using System.ComponentModel;

namespace CydeTo.Helper.Excel
{
    /// <summary>
    /// 配件数据
    /// </summary>
    public class CCAddonExcelData
    {
        [Description("名称")]
        public string name { get; set; }
        [Description("编号")]
        public string code { get; set; }
        [Description("规格")]
        public string spec { get; set; }
        [Description("颜色")]
        public string color { get; set; }
        [Description("单位")]
        public string unit { get; set; }
        /// <summary>
        /// The caption means weight per meter, stored as a double, while the money fields below use
        /// decimal.
        /// </summary>
        [Description("米重")]
        public double weight { get; set; }
        /// <summary>
        /// AddonCatelog Name
        /// </summary>
        [Description("配件分类")]
        public string catelog { get; set; }

        /// <summary>
        /// The type and direction captions take free text, so any string, including null, is kept
        /// as given.
        /// </summary>
        [Description("类型")]
        public string type { get; set; }
        [Description("方向")]
        public string direction { get; set; }
        /// <summary>
        /// 成本价
        /// </summary>
        [Description("成本")]
        public decimal cost { get; set; }
        /// <summary>
        /// 销售价
        /// </summary>
        [Description("售价")]
        public decimal sale_price { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [Description("备注")]
        public string note { get; set; }
    }
}
