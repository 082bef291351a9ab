using System;
using System.Collections.Generic;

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

        public List<OrderStatusLog> statusLog { get; set; }

        /// <summary>
        /// The order's width and height under the names the order list reads.
        /// </summary>
        public double Width => width ?? 0;

        public double Height => height ?? 0;
    }
}
