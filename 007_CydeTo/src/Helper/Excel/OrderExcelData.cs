/*
 * Holds one order row: dealer, contract number, address, series, colour, size, cost, area, weight,
 * money, notes, progress, dates and status. Amounts are doubles, the three dates are nullable, and
 * pay_percent and costing are text.
 */
using System;
using System.ComponentModel;

namespace CydeTo.Helper.Excel
{
    /// <summary>
    /// 订单原始工单表
    /// </summary>
    public class OrderExcelData
    {
		[Description("经销商")]
		public string customer { get; set; }

		[Description("合同号")]
		public string finance_code { get; set; }

		/// <summary>
		/// The caption means project address, but the value lands in the property named buyer.
		/// </summary>
		[Description("工程地址")]
		public string buyer { get; set; }

		[Description("单号")]
		public string order_code { get; set; }

		[Description("系列")]
		public string product_name { get; set; }

		[Description("颜色")]
		public string color { get; set; }

		/// <summary>
		/// Width and height share one text field captioned "width*height"; no separate numbers are
		/// kept, so reading the sizes means splitting this string.
		/// </summary>
		[Description("宽*高")]
		public string widthandheight { get; set; }

		[Description("总成本")]
		public double cost { get; set; }

		/// <summary>
		/// area is the area of one unit, and area_sum is the total area captioned below.
		/// </summary>
		[Description("单樘面积")]
		public double area { get; set; }

		[Description("总面积")]
		public double area_sum { get; set; }

		[Description("理论重量")]
		public double weight { get; set; }

		[Description("金额")]
		public double money { get; set; }

		[Description("特殊要求")]
		public string customer_note { get; set; }

		[Description("生产进度")]
		public string currentProcessStep { get; set; }

		[Description("付款进度")]
		public string pay_percent { get; set; }

		/// <summary>
		/// The nullable dates stay null when no value is set, rather than taking DateTime.MinValue.
		/// </summary>
		[Description("交货日期")]
		public DateTime? due_time { get; set; }

		[Description("订单状态")]
		public string status_label { get; set; }

		[Description("接单员")]
		public string handler { get; set; }

		[Description("画图日期")]
		public DateTime? create_time { get; set; }

		[Description("发货日期")]
		public DateTime? delivery_time { get; set; }

		[Description("品牌")]
		public string brand { get; set; }

        [Description("取货地址")]
        public string address { get; set; }
        /// <summary>
        /// The small-order production fee is stored as a string, unlike the numeric cost and money
        /// fields.
        /// </summary>
        [Description("小单生产费")]
        public string costing { get; set; }
    }
}
