/*
 * Same three values as FlipLocation, 0 to 2 with Description labels; TypeConverter registers
 * EnumDescConverter as the converter TypeDescriptor returns for it.
 */
using System.ComponentModel;
using CydeTo.Extensions;

namespace CydeTo.DataTools {
    [TypeConverter(typeof(EnumDescConverter))]
    public enum FrameLocation {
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
