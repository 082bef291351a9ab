/*
 * Addon line data whose isUse starts at 1 on a new object, while its three nullable ids stay null
 * until set.
 */
using System.Collections.Generic;

namespace CydeTo.DataTools
{
    public partial class OutitemAddonData
    {
        public bool IsSystem { get; set; }
        public int isUse { get; set; } = 1;
        public string parentCode { get; set; }
        public int? addon_solution_item_id { get; set; }
        public int? factory_id { get; set; }
        public int? furnace_id { get; set; }
    }
}
