using System;

namespace CydeTo.DataTools
{
    /// <summary>
    /// A leftover bar of the warehouse, with the order group it was cut for.
    /// </summary>
    public class WareHouseBarRemainData
    {
        public int id { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public string color { get; set; }
        public decimal? quantity { get; set; }
        public decimal? length { get; set; }
        public decimal? actual_length { get; set; }
        public string handler { get; set; }
        public DateTime? create_time { get; set; }
        public string note { get; set; }
        public FinanceOrderGroup FinanceOrderGroup { get; set; }
    }
}
