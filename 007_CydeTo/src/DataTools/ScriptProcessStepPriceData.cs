namespace CydeTo.DataTools
{
    /// <summary>
    /// A production step of a script with its formulas: the piece price, the quantity and the sub-order count.
    /// </summary>
    public class ScriptProcessStepPriceData
    {
        public int id { get; set; }
        public int script_id { get; set; }
        public int step_id { get; set; }
        public string step_name { get; set; }
        public string tag_name { get; set; }
        public string line { get; set; }
        public string condition { get; set; }
        public bool? disable { get; set; }
        public string step_price { get; set; }
        public string quantity { get; set; }
        public string son_count { get; set; }
    }
}
