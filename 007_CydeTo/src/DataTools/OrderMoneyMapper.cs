/*
 * Holds an order's cost lines together with the money sum, the discount with its note, and the
 * area. Nothing here computes any of these values.
 */
using System.Collections.Generic;

namespace CydeTo.DataTools
{
    public partial class OrderMoneyMapper
    {
        public List<OutitemCostData> Costs { get; set; }
        public double? money_sum { get; set; }
        public double? Discount { get; set; }
        public string discount_note { get; set; }
        public double? area { get; set; }
    }
}
