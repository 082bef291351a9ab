/*
 * Wall-entry sides numbered 0 to 3; there is no Flags attribute, though Left|Right equals
 * LeftAndRight.
 */
using System.ComponentModel;

namespace Canvas.MyDrawTools
{
    public enum InWallPosition
    {
        [Description("不入墙")]
        None,

        [Description("左边入墙")]
        Left,

        [Description("右边入墙")]
        Right,

        [Description("左右都入墙")]
        LeftAndRight
    }
}
