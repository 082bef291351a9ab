/*
 * One BOM line, written as two partial declarations that C# joins into a single class: weight in
 * one, and the flags, codes, profile spec, nullable money and glue figures and hole list in the
 * other.
 */
using System.Collections.Generic;

namespace CydeTo.DataTools
{
    public partial class OutitemBomData
    {
        public double weight { get; set; }
    }
}

namespace CydeTo.DataTools
{
    public partial class OutitemBomData
    {
        public bool IsSystem { get; set; }
        public int isUse { get; set; } = 1;
        public string part_code { get; set; }
        public string parent_code { get; set; }
        public string ab_axis { get; set; }
        public double profile_spec { get; set; }
        public double? cost { get; set; }
        public double? rebate_money { get; set; }
        public double? glue_volume { get; set; }
        public double? length_with_wing { get; set; }
        /// <summary>
        /// Null until assigned, since nothing here creates the list, so code that walks the holes
        /// must check for null first.
        /// </summary>
        public List<OutitemHoleData> cc_outitem_hole { get; set; }
    }
}
