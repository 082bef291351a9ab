namespace CydeTo.DataTools
{
    /// <summary>
    /// A sliding sash's open way enabled for a product series (api/CCSashSetting), with its hook
    /// and fake-mullion settings as text; is_default marks the series' default of its leaf count.
    /// </summary>
    public partial class CCSashSettingData
    {
        public int id { get; set; }
        public int? category_id { get; set; }
        public string openway { get; set; }
        public string setting_string { get; set; }
        public bool is_default { get; set; }
        public string fakemullion_setting_string { get; set; }
    }
}
