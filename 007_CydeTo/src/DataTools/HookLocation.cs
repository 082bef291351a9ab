/*
 * Where a hook applies: 0 for any position, 1 the moving sliding leaf, 2 the fixed sliding leaf;
 * EnumDescConverter is registered as the converter.
 */
using System.ComponentModel;
using CydeTo.Extensions;

namespace CydeTo.DataTools {
    [TypeConverter(typeof(EnumDescConverter))]
    public enum HookLocation {
        //
        // 摘要:
        //     通用
        [Description("通用")]
        Universal = 0,
        //
        // 摘要:
        //     推拉活动扇
        [Description("推拉活动扇")]
        SashMoveLeaf = 1,
        //
        // 摘要:
        //     推拉固定扇
        [Description("推拉固定扇")]
        SashFixLeaf = 2
    }
}
