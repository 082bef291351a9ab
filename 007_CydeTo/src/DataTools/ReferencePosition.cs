/*
 * Reference directions numbered 1 and 3 to 6; 0 and 2 are unused, so the default value is unnamed.
 */
using System.ComponentModel;

namespace CydeTo.DataTools {
    public enum ReferencePosition {
        [Description("端头顺时针")]
        TipClockwise = 1,
        [Description("端头逆时针")]
        TipAnticlockwise = 3,
        [Description("由左向右，由下向上")]
        LeftToRightAndTopToDown = 4,
        [Description("左")] Left = 5,
        [Description("右")] Right = 6,
    }
}
