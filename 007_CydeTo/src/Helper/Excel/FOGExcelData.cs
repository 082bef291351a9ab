/*
 * Holds one contract-level record: customer, contract number, address, note, four double amounts,
 * a creation time, the handler and the included orders as one string.
 */
using System;
using System.ComponentModel;

namespace CydeTo.Helper.Excel
{
    /// <summary>
    /// 工序工单
    /// </summary>
    public class FOGExcelData
    {

		[Description("客户姓名")]
		public string name { get; set; }

		[Description("合同号")]
		public string gc_GroupCode { get; set; }

		[Description("工程地址")]
		public string project_addr { get; set; }

		[Description("备注")]
		public string order_note { get; set; }

		[Description("面积")]
		public double area { get; set; }

		/// <summary>
		/// pay_percent is a double here, whereas OrderExcelData keeps its pay_percent as a string.
		/// </summary>
		[Description("付款进度")]
		public double pay_percent { get; set; }

		[Description("合同总成本")]
		public double cost { get; set; }

		[Description("总金额")]
		public double money_sum { get; set; }

		/// <summary>
		/// This DateTime is not nullable, so when unset it stays DateTime.MinValue.
		/// </summary>
		[Description("创建时间")]
		public DateTime create_time { get; set; }

		[Description("制单人")]
		public string handler { get; set; }

		[Description("包含订单")]
		public string included_order { get; set; }
	}
}
