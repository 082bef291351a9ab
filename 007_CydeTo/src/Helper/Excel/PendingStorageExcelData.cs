using System;
using System.ComponentModel;

namespace CydeTo.Helper.Excel
{
    /// <summary>
    /// 代入库原始工单表
    /// </summary>
    public class PendingStorageExcelData
    {
		/// <summary>
		/// 型材型号
		/// </summary>
		[Description("型号")]
		public string code { get; set; }

		/// <summary>
		/// 型材名称
		/// </summary>
		[Description("名称")]
		public string name { get; set; }

		/// <summary>
		/// 颜色
		/// </summary>
		[Description("颜色")]
		public string color { get; set; }

		/// <summary>
		/// 数量
		/// </summary>
		[Description("数量")]
		public decimal? quantity { get; set; }

		/// <summary>
		/// 剩余长度
		/// </summary>
		[Description("余料长度(米)")]
		public decimal? length { get; set; }

		/// <summary>
		/// 收货长度
		/// </summary>
		[Description("余料入库长度(米)")]
		public decimal? actual_length { get; set; }

		/// <summary>
		/// 状态
		/// </summary>
		[Description("状态")]
		public string status { get; set; }

		/// <summary>
		/// 合同号
		/// </summary>
		[Description("合同号")]
		public string financeCode { get; set; }

		/// <summary>
		/// 合同地址
		/// </summary>
		[Description("合同地址")]
		public string financeAddress { get; set; }

		/// <summary>
		/// 申请人
		/// </summary>
		[Description("申请人")]
		public string handler { get; set; }

		/// <summary>
		/// 申请时间
		/// </summary>
		[Description("申请时间")]
		public DateTime? create_time { get; set; }
    }
}
