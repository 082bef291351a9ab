namespace CydeTo.DataTools
{
    /// <summary>
    /// A column of an order list: a field of the rows (system_key), or the order attributes its
    /// field names join by format_string.
    /// </summary>
    public partial class OrderViewSettingData
    {
        public int id { get; set; }
        public string control_name { get; set; }
        public string name { get; set; }
        public string system_key { get; set; }
        public string field_name { get; set; }
        public string format_string { get; set; }
        public Settingtype setting_type { get; set; }
        public int width { get; set; }
        public int priority { get; set; }
    }
}

namespace CydeTo.DataTools
{
    public partial class OrderViewSettingData
    {
        /// <summary>
        /// The column's text is typed in the list, one order at a time.
        /// </summary>
        public bool? is_eidtable { get; set; }
    }
}
