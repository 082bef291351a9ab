/*
 * Eight profile positions 0 to 7: any, inner, middle, outer, left, right, leaf left and leaf
 * bottom tail; Universal 0 is the default.
 */
using System.ComponentModel;

namespace CydeTo.DataTools {
    public enum ProfileLocation {
        [Description("通用")]
        Universal = 0,
        [Description("内")]
        Inner = 1,
        [Description("中")]
        Mider = 2,
        [Description("外")]
        Outer = 3,
        [Description("左")]
        Left = 4,
        [Description("右")]
        Right = 5,
        [Description("扇左")]
        LeafLeft = 6,
        [Description("扇下尾")]
        LeafBottomTail = 7
    }
}
