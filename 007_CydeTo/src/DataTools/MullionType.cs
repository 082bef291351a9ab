/*
 * Mullion directions 0 to 2, plus WithoutMullion 3 for a layout with no divider.
 */
using System.ComponentModel;

namespace CydeTo.DataTools {
    public enum MullionType {
        [Description("通用")]
        Universal = 0,
        [Description("横")]
        Horizontal = 1,
        [Description("竖")]
        Vertical = 2,
        [Description("不带分隔")]
        WithoutMullion = 3
    }
}
