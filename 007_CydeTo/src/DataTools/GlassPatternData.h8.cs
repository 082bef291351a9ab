using System.Collections.Generic;

namespace CydeTo.DataTools
{
    public partial class GlassPatternData
    {
        public string separator_name { get; set; }
        public string glass_design { get; set; }
        public string glass_combination { get; set; }
        public List<GlassDesignDataRelationGlassType> DesignIds { get; set; }
    }

    public partial class GlassCombinationData
    {
        public int up_glass_id { get; set; }
        public int up_glass_design_id { get; set; }
        public string up_glass { get; set; }
        public int down_glass_id { get; set; }
        public int down_glass_design_id { get; set; }
        public string down_glass { get; set; }
    }
}
