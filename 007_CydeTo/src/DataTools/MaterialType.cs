/*
 * Material categories; EnumDescConverter is registered as the converter, and each value has a
 * Description label.
 */
using System.ComponentModel;

namespace CydeTo.DataTools {
    [TypeConverter(typeof(CydeTo.Extensions.EnumDescConverter))]
    public enum MaterialType {
        //
        // 摘要:
        //     铝料
        [Description("铝料")]
        Alum = 0,
        //
        // 摘要:
        //     木料
        [Description("木料")]
        Wood = 1,
        //
        // 摘要:
        //     铝木料
        [Description("铝木料")]
        AlumWood = 2,
        /// <summary>
        /// These members have no explicit values, so they continue from AlumWood 2: Aluminum is 3,
        /// Color 4, MaterialItem 5, Screen 6 and Clime 7.
        /// </summary>
        [Description("铝材")] Aluminum,
        [Description("颜色料")] Color,
        [Description("明细料")] MaterialItem,
        [Description("纱网")] Screen,
        [Description("辅料")] Clime,
    }
}
