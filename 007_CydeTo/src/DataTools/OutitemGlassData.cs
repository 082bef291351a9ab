using System.Collections.Generic;

namespace CydeTo.DataTools
{
    public partial class OutitemGlassData
    {
        public bool IsSystem { get; set; }
        public string parentCode { get; set; }
        public string data { get; set; }
        public int frame_index { get; set; }
        public int isUse { get; set; } = 1;
        public List<OutitemGlassItem> cc_outitem_glass_item { get; set; }
    }

    /// <summary>
    /// A pane of a glass row: which glass, where it sits, its craft and thickness.
    /// </summary>
    public class OutitemGlassItem
    {
        public int id { get; set; }
        public string name { get; set; }
        public string addon_id { get; set; }
        public string glass_type { get; set; }
        public string craft_name { get; set; }
        public string location { get; set; }
        public bool is_steel { get; set; }
        public double thick { get; set; }
    }
}
