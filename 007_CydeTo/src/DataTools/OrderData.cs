/*
 * Holds the data that the order lists and bills read, spread over several partial parts. OrderData
 * is one order line and carries its design order (CCOrderData) and its contract
 * (FinanceOrderGroup) as nested objects, along with its bill-of-materials rows, price lists and
 * detail lines. CCOrderData moves through the CCOrderStatus values, and StatusLog.GetActionName
 * shows their Description text. OrderData keeps its own review status as a string holding an
 * OrderStatus member's name; IsConfirmed and OrderStatusLog both read it in that form.
 */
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
        /// <summary>
        /// An unset status reads as Default (0), the enum's zero value. In the same way,
        /// agent_status reads as 无 and source as Design, while quote_type stays null until it is
        /// set.
        /// </summary>
        public CCOrderStatus status { get; set; }
        public string order_status { get; set; }
        public QuoteType? quote_type { get; set; }
        public AgentOrderStatus agent_status { get; set; }
        public CCOrderSource source { get; set; }
        /// <summary>
        /// Points at one entry of cc_order_confirm_log, which is declared in a later part of this
        /// class.
        /// </summary>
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
        /// <summary>
        /// Every member has an explicit number, so listing Checked first still leaves its value at
        /// 12. The stored and compared value is the number, not the member's place in the list.
        /// </summary>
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

namespace CydeTo.DataTools
{
    public partial class OrderData
    {
        /// <summary>
        /// The id of the contract the order belongs to.
        /// </summary>
        public int fid { get; set; }
        public int pending_flag { get; set; }
        public int plated { get; set; }
        public string plate_color { get; set; }
        public string assign_to { get; set; }
        public string check_status { get; set; }
        /// <summary>
        /// Starts as an empty string, so an order made in code has a non-null style until something
        /// sets it to null.
        /// </summary>
        public string order_style { get; set; } = "";
        public string mark_name { get; set; }
        public bool isSelected { get; set; }
        public List<OutitemBomData> cc_outitem_bom { get; set; }

        /// <summary>
        /// The kind of product: "M" a door, "C" a window.
        /// </summary>
        public string script_type { get; set; }

        /// <summary>
        /// The fields a finance edit changed.
        /// </summary>
        public List<string> ModifiedFieldList { get; set; }

        // The order's detail lines of each kind, each a line's fields by name.
        public List<Dictionary<string, object>> cc_order_board { get; set; } = new List<Dictionary<string, object>>();
        /// <summary>
        /// Like cc_order_board, each kind of detail line starts as an empty list, so a new order
        /// can take lines without creating the list first.
        /// </summary>
        public List<Dictionary<string, object>> cc_order_film { get; set; } = new List<Dictionary<string, object>>();
        public List<Dictionary<string, object>> cc_order_veneer { get; set; } = new List<Dictionary<string, object>>();
        public List<Dictionary<string, object>> cc_outitem_board { get; set; } = new List<Dictionary<string, object>>();
        public List<Dictionary<string, object>> cc_outitem_painting_bom { get; set; } = new List<Dictionary<string, object>>();
        public List<Dictionary<string, object>> cc_outitem_veneer_bom { get; set; } = new List<Dictionary<string, object>>();
        public List<Dictionary<string, object>> cc_order_hardware { get; set; } = new List<Dictionary<string, object>>();
        public List<Dictionary<string, object>> cc_replenish_hardware { get; set; } = new List<Dictionary<string, object>>();
        public List<Dictionary<string, object>> cc_order_package_fee { get; set; } = new List<Dictionary<string, object>>();

        /// <summary>
        /// These are the same three row types as CCOrderData's OutitemMoneys, OutitemEndUserMoneys
        /// and OutitemCosts, under other names. OutitemMoneyData.Same can compare either money
        /// list, because end-user rows derive from OutitemMoneyData.
        /// </summary>
        public List<OutitemMoneyData> outitem_money { get; set; }
        public List<OutitemMoneyEndUserData> outitem_money_enduser { get; set; }
        public List<OutitemCostData> outitem_cost { get; set; }

        /// <summary>
        /// 1 while the order is locked against changes.
        /// </summary>
        public int? lock_order { get; set; }
    }

    public partial class CCOrderData
    {
        /// <summary>
        /// The kind of product: "M" a door, "C" a window.
        /// </summary>
        public string script_type { get; set; }

        public List<OutitemMoneyData> OutitemMoneys { get; set; }
        public List<OutitemMoneyEndUserData> OutitemEndUserMoneys { get; set; }
        public List<OutitemCostData> OutitemCosts { get; set; }
        /// <summary>
        /// These repeat OrderData's money_sum, discount and discount_note on the design order, with
        /// the same names and types.
        /// </summary>
        public double? money_sum { get; set; }
        public double? discount { get; set; }
        public string discount_note { get; set; }

        /// <summary>
        /// How the order's costs were made: 0 by the system, 1 by hand.
        /// </summary>
        public int cost_type { get; set; }
    }
}

namespace CydeTo.DataTools
{
    public partial class OrderData
    {
        public bool? money_lock { get; set; }

        /// <summary>
        /// The design column's text: whether the order has a design yet.
        /// </summary>
        public string design_order { get; set; }

        public DateTime? design_time { get; set; }

        public string erp_order_id { get; set; }

        public string order_type_note { get; set; }

        /// <summary>
        /// Each entry's status is an OrderStatus member's name, the same form as the status field
        /// that IsConfirmed reads.
        /// </summary>
        public List<OrderStatusLog> statusLog { get; set; }

        /// <summary>
        /// The order's width and height under the names the order list reads.
        /// </summary>
        public double Width => width ?? 0;

        /// <summary>
        /// As with Width, a missing height reads as 0: an order whose height is null gives Height
        /// 0, so sizes and areas built from it come out as 0 rather than failing.
        /// </summary>
        public double Height => height ?? 0;
    }
}

namespace CydeTo.DataTools
{
    public partial class OrderData
    {
        public CustomerData Customer { get; set; }
        public string outitem_so_no { get; set; }
        public string ordercolors { get; set; }
        /// <summary>
        /// OrderTypeNote.订单详情页 has the same value as OrderFormExcel, so a check against either name
        /// matches an order entered from an order form.
        /// </summary>
        public OrderTypeNote OrderTypeNote { get; set; }
        /// <summary>
        /// Each row links to its loaded catalogue entry only when its FillData or SetValue method
        /// runs. Until then, cc_profile, cc_glass and cc_addon stay null.
        /// </summary>
        public List<OutitemBomItemData> cc_outitem_bom_item { get; set; }
        public List<OutitemAddonData> cc_outitem_addon { get; set; }
        public List<OutitemGlassData> cc_outitem_glass { get; set; }
    }

    public partial class OrderAttrData
    {
        public int? store_id { get; set; }
    }

    public partial class FinanceOrderGroup
    {
        /// <summary>
        /// Reads and writes OrderAttrs, so both names refer to one list: setting FogFormaDatas
        /// replaces OrderAttrs, and the reverse holds too.
        /// </summary>
        public List<OrderAttrData> FogFormaDatas { get => OrderAttrs; set => OrderAttrs = value; }
    }

    public partial class CCOrderData
    {
        public List<CCOrderConfirmLog> cc_order_confirm_log { get; set; }
    }
}

namespace CydeTo.DataTools
{
    public partial class OrderData
    {
        public int? cc_order_item_id { get; set; }
        public int? brand_id { get; set; }
        public int? currency_id { get; set; }
        public double? currency_rate { get; set; }
        public double? money_without_rate { get; set; }
        public double? rebates_money { get; set; }
        public string location { get; set; }
        public string project_addr { get; set; }

        /// <summary>The order stores its status as the OrderStatus member's name.</summary>
        public bool IsConfirmed
        {
            // The comparison is exact and case-sensitive. A status of "had_confirm" or "Confirmed"
            // gives true, while "Had_Confirm", an empty string or null gives false.
            get { return status == OrderStatus.Confirmed.ToString() || status == OrderStatus.had_confirm.ToString(); }
        }
    }
}

namespace CydeTo.DataTools
{
    public partial class OrderData
    {
        /// <summary>
        /// script_id is not nullable here, so an order without a script reads 0, while
        /// CCOrderData's script_id stays null.
        /// </summary>
        public int script_id { get; set; }
        public int customer_id { get; set; }
        public string buyer { get; set; }
        public string buyer_phone { get; set; }
        public string buyer_address { get; set; }
        public string brand_name { get; set; }
        public DateTime? HandleTime { get; set; }
    }

    public partial class CCOrderData
    {
        public int? script_id { get; set; }
        public string note { get; set; }
        /// <summary>
        /// These are nullable on the design order, so code reading them has to choose a fallback,
        /// as OrderData's Width and Height do with 0.
        /// </summary>
        public double? width { get; set; }
        public double? height { get; set; }
        public int? count { get; set; }
        /// <summary>
        /// Each attribute's locked and ShowOnOrderNode flags are the checks applied to this list
        /// before the order is saved.
        /// </summary>
        public List<OrderAttrData> OrderAttrs { get; set; }
    }
}
