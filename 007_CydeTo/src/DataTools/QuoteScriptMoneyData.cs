namespace CydeTo.DataTools
{
    /// <summary>
    /// A quote line of a quote script: its name, price and count formulas and the condition that enables it.
    /// </summary>
    public class QuoteScriptMoneyData
    {
        public int id { get; set; }
        public string name { get; set; }
        public string price { get; set; }
        public string count { get; set; }
        public string enable_condition { get; set; }
    }
}
