namespace CydeTo.DataTools
{
    /// <summary>
    /// An add-on that a glass brings along (cc_glass_addons): the add-on, its count and when it applies.
    /// </summary>
    public partial class GlassAddonData
    {
        public int id { get; set; }
        public int cc_glass_id { get; set; }
        public int addon_id { get; set; }
        public string name { get; set; }
        public string count { get; set; }
        public string enable_condition { get; set; }
    }
}
