/*
 * Holds glass pattern and glass combination records, each spread over two partial parts. A pattern
 * adds its separator, design and combination text and its related design ids. A combination names
 * its upper and lower glass, each by id, design id and text. There is no logic.
 */
using System.Collections.Generic;

namespace CydeTo.DataTools
{
    /// <summary>
    /// 玻璃款式：编码、成本与价格
    /// </summary>
    public partial class GlassPatternData
    {
        public int id { get; set; }
        public string code { get; set; }
        public double cost { get; set; }
        public double price { get; set; }
    }

    /// <summary>
    /// 面玻与底玻组合的成本与价格
    /// </summary>
    public partial class GlassCombinationData
    {
        public int id { get; set; }
        public double cost { get; set; }
        public double price { get; set; }
        /// <summary>
        /// The lower glass's own cost and price, kept next to the pair's cost and price above.
        /// </summary>
        public double down_cost { get; set; }
        public double down_price { get; set; }
    }
}

namespace CydeTo.DataTools
{
    public partial class GlassPatternData
    {
        public string separator_name { get; set; }
        public string glass_design { get; set; }
        public string glass_combination { get; set; }
        /// <summary>
        /// Null until assigned; nothing here creates an empty list.
        /// </summary>
        public List<GlassDesignDataRelationGlassType> DesignIds { get; set; }
    }

    public partial class GlassCombinationData
    {
        /// <summary>
        /// Each side is held three ways: a glass id, a design id and a text name. Nothing here
        /// keeps the three consistent.
        /// </summary>
        public int up_glass_id { get; set; }
        public int up_glass_design_id { get; set; }
        public string up_glass { get; set; }
        public int down_glass_id { get; set; }
        public int down_glass_design_id { get; set; }
        public string down_glass { get; set; }
    }
}
