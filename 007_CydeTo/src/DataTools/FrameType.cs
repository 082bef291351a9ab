/*
 * Two frame kinds, 0 and 1, with Description labels and EnumDescConverter registered as the type's
 * converter.
 */
using System.ComponentModel;
using CydeTo.Extensions;

namespace CydeTo.DataTools {
    [TypeConverter(typeof(EnumDescConverter))]
    public enum FrameType {
        //
        // 摘要:
        //     通用框
        [Description("通用框")]
        CommonFrame = 0,
        //
        // 摘要:
        //     单吊门
        [Description("单吊门")]
        SingleFrame = 1
    }
}
