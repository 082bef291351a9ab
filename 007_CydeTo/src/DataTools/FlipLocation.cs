/*
 * Three values 0 to 2 with Description labels; the TypeConverter attribute makes
 * TypeDescriptor.GetConverter return EnumDescConverter for this enum.
 */
using System.ComponentModel;
using CydeTo.Extensions;

namespace CydeTo.DataTools {
    [TypeConverter(typeof(EnumDescConverter))]
    public enum FlipLocation {
        //
        // 摘要:
        //     通用
        [Description("通用")]
        Universal = 0,
        //
        // 摘要:
        //     横通用
        [Description("横通用")]
        Horizontal = 1,
        //
        // 摘要:
        //     竖通用
        [Description("竖通用")]
        Vertical = 2
    }
}
