using System.Collections.Generic;

namespace CydeTo.DataTools
{
    /// <summary>
    /// A quote script: the formulas of an order's area, minimum areas and prices, and its quote lines.
    /// </summary>
    public class QuoteScriptData
    {
        public int id { get; set; }
        public string name { get; set; }
        public string area { get; set; }
        public string min_area { get; set; }
        public string price { get; set; }
        public string leaf_price { get; set; }
        public string fixedglass_min_area { get; set; }
        /// <summary>
        /// "glass leaf minimum;screen leaf minimum"
        /// </summary>
        public string leaf_min_area { get; set; }
        public string fixedposition_min_area { get; set; }
        public string leafposition_min_area { get; set; }
        public bool is_all_fixedposition { get; set; }
        public bool is_all_leafposition { get; set; }
        public List<QuoteScriptMoneyData> cc_quote_script_money { get; set; }
    }
}
