using System;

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
            get { return status == OrderStatus.Confirmed.ToString() || status == OrderStatus.had_confirm.ToString(); }
        }
    }
}
