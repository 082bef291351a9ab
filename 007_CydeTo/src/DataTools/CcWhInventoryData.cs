/*
 * Inventory row linking a BOM item, found by bom_id and bom_type text, to a warehouse id, with a
 * quantity, cost price, handler and update time.
 */
using System;

namespace CydeTo.DataTools
{
    public class CcWhInventoryData
    {
        public int id { get; set; }
        public int bom_id { get; set; }
        public string bom_type { get; set; }
        public int wh_id { get; set; }
        /// <summary>
        /// A whole-number quantity, unlike the decimal inventory of the bar and hardware records.
        /// </summary>
        public int? inventory { get; set; }
        public DateTime? update_time { get; set; }
        public string handler { get; set; }
        public decimal? cost_price { get; set; }
    }
}
