using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace CydeTo.DataTools
{
    /// <summary>
    /// An order line of an order group, with its design order.
    /// </summary>
    public partial class OrderData
    {
        public int id { get; set; }
        public string order_code { get; set; }
        public string name { get; set; }
        public string code { get; set; }
        public string cc_code { get; set; }
        public string spec { get; set; }
        public string status { get; set; }
        public int? count { get; set; }
        public double? area { get; set; }
        public double? money { get; set; }
        public double? money_sum { get; set; }
        public double? discount { get; set; }
        public string discount_note { get; set; }
        public int? finance_group_id { get; set; }
        public int? cc_order_id { get; set; }
        public string thumb_url { get; set; }
        public string image_url { get; set; }
        public CCOrderData CCOrder { get; set; }
        public FinanceOrderGroup FinanceOrderGroup { get; set; }
    }

    /// <summary>
    /// A design order: the drawing and the quote of one product.
    /// </summary>
    public partial class CCOrderData
    {
        public int id { get; set; }
        public int? order_id { get; set; }
        public int? customer_id { get; set; }
        public string code { get; set; }
        public string order_code { get; set; }
        public string product_name { get; set; }
        public CCOrderStatus status { get; set; }
        public string order_status { get; set; }
        public QuoteType? quote_type { get; set; }
        public AgentOrderStatus agent_status { get; set; }
        public CCOrderSource source { get; set; }
        public int? order_confirm_log_id { get; set; }
        public string image_url { get; set; }
        public string thumb_url { get; set; }
        public int? profile_solution_id { get; set; }
        public string profile_solution_name { get; set; }
        public int? addon_solution_id { get; set; }
        public string addon_solution_name { get; set; }
        public byte[] content { get; set; }
        public string content_data_url { get; set; }
        public DateTime? create_time { get; set; }

        /// <summary>
        /// The actions that move a design order along its workflow.
        /// </summary>
        public enum CheckType
        {
            Check = 0
        }
    }

    /// <summary>
    /// Where a design order stands: drawing and quotation, each created, checked, then confirmed.
    /// </summary>
    public enum CCOrderStatus
    {
        [Description("已审核")] Checked = 12,
        [Description("设计中")] Default = 0,
        [Description("图纸已生成")] DrawingHadCreated = 1,
        [Description("图纸已审核")] DrawingHadChecked = 2,
        [Description("图纸已确认")] DrawingHadConfirmed = 3,
        [Description("报价单已生成")] QuotationHadCreated = 4,
        [Description("报价单已审核")] QuotationHadChecked = 5,
        [Description("报价单已确认")] QuotationHadConfirmed = 6,
        [Description("意向单")] Pending = 7,
        [Description("意向单已确认")] Confirm = 8,
        [Description("已取消")] Canceled = 9,
        [Description("意向单已取消")] PendingCanceled = 10,
        [Description("已下单")] Ordered = 11
    }

    /// <summary>
    /// The kinds of printed report.
    /// </summary>
    public enum ReportType
    {
        [Description("订单")] Order = 0,
        [Description("报价单")] QuoteBill = 1,
        [Description("图纸")] DrawingBill = 2,
        [Description("效果图")] MapBill = 3,
        [Description("打印")] Prints = 4
    }
}
