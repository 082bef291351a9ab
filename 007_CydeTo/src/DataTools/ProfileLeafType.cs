/*
 * Leaf layouts a profile applies to: 0 any, 1 all opening, 2 all fixed, 3 fixed with divider, 4
 * half opening and half fixed.
 */
using System.ComponentModel;

namespace CydeTo.DataTools {
    public enum ProfileLeafType {
        [Description("通用")]
        Universal = 0,
        [Description("全开")]
        Leaf = 1,
        [Description("全固")]
        Fixed = 2,
        [Description("全固带分隔")]
        FixedWidthMullion = 3,
        [Description("半开半固")]
        LeafAndFixed = 4
    }
}
