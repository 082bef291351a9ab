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

namespace CydeTo.DataTools
{
    /// <summary>
    /// What a bill of materials reads of a glass's add-on: its names, cost and price, and its count formula (the
    /// quantity is the count).
    /// </summary>
    public partial class GlassAddonData
    {
        public string code { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public string Spec { get; set; }
        public string Color { get; set; }
        public string Unit { get; set; }
        public string Venus_id { get; set; }
        public double Cost { get; set; }
        public double Price { get; set; }
        public bool is_factory_install { get; set; }

        public string quantity
        {
            get { return count; }
            set { count = value; }
        }
    }
}
