/*
 * Rows of a rapid-calculation template keyed by design_id: auxiliary materials, glass, aluminium
 * profiles and named parameters, each line optionally gated by an enable_condition string.
 * Per-order parameter values are stored separately with an order_id, and CCRapidOrder groups an
 * order with its template and those values. Quantities, glass sizes and cut angles are kept as
 * strings rather than numbers.
 */
using System.Collections.Generic;

namespace CydeTo.DataTools
{
    /// <summary>
    /// 快速计算单辅材模型
    /// </summary>
    public class CCRapidCalcAddon
    {
        public int id { get; set; }

        public int design_id { get; set; }

        public string name { get; set; }

        public string code { get; set; }

        public string spec { get; set; }

        public string color { get; set; }

        public string quantity { get; set; }

        public string unit { get; set; }

        /// <summary>
        /// 启用条件
        /// </summary>
        public string enable_condition { get; set; }
    }

    /// <summary>
    /// 快速计算玻璃模型
    /// </summary>
    public class CCRapidCalcGlass
    {
        public int id { get; set; }

        public int design_id { get; set; }

        public string name { get; set; }

        public string spec { get; set; }

        public string width { get; set; }

        public string height { get; set; }

        public string location { get; set; }

        public string quantity { get; set; }

        /// <summary>
        /// 启用条件
        /// </summary>
        public string enable_condition { get; set; }
    }


    /// <summary>
    /// 快速计算设计模型
    /// </summary>
    public class CCRapidCalcParameter
    {
        public int id { get; set; }

        public int design_id { get; set; }

        public string name { get; set; }

        public string description { get; set; }

        /// <summary>
        /// Value held on the template row; an order's own values are stored in
        /// CCRapidCalcParameterOrderValue, which adds order_id.
        /// </summary>
        public string value { get; set; }
    }

    /// <summary>
    /// 快速计算参数值模型
    /// </summary>
    public class CCRapidCalcParameterOrderValue
    {
        public int id { get; set; }

        public int design_id { get; set; }

        /// <summary>
        /// order_id ties this value to one order within the design.
        /// </summary>
        public int order_id { get; set; }

        public string name { get; set; }

        public string value { get; set; }
    }

    /// <summary>
    /// 快速计算铝材模型
    /// </summary>
    public class CCRapidCalcProfile
    {
        public int id { get; set; }

        public int design_id { get; set; }

        /// <summary>
        /// Nullable, so a profile row need not point at a CCBar.
        /// </summary>
        public int? ccbar_id { get; set; }

        public string name { get; set; }

        public string code { get; set; }

        public string color { get; set; }

        public string quantity { get; set; }

        /// <summary>
        /// Numeric count kept alongside the text quantity.
        /// </summary>
        public double count { get; set; }

        public string cut_angle { get; set; }

        /// <summary>
        /// 启用条件
        /// </summary>
        public string enable_condition { get; set; }
    }

    /// <summary>
    /// 快速计算订单
    /// </summary>
    public class CCRapidOrder
    {
        public OrderData Order { set; get; }

        public RapidCalcTemplate Template { set; get; }

        public List<CCRapidCalcParameterOrderValue> Values { set; get; }
    }
}
