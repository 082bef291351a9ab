/*
 * An item of a BOM: its order and warehouse, note, anchor, cut and processing texts, bar and
 * material types, length, coating area, count and the optimizerable flag.
 */
using System.Collections.Generic;

namespace CydeTo.DataTools
{
    public partial class OutitemBomItemData
    {
        public int order_id { get; set; }
        public string wh_id { get; set; }
        public string note { get; set; }
        public string anchor { get; set; }
        public string cut_angle { get; set; }
        public string processing { get; set; }
        public BarType profile_type { get; set; }
        /// <summary>
        /// Nullable, unlike profile_type, so an item may carry no material type at all.
        /// </summary>
        public MaterialType? material_type { get; set; }
        public double length { get; set; }
        public double? coating_area { get; set; }
        public int count { get; set; }
        public bool optimizerable { get; set; }
    }
}
