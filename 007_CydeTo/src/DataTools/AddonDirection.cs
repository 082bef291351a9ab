/*
 * Marks which hand a fitting suits; Universal, value 0, means either side.
 */
using System.ComponentModel;

namespace CydeTo.DataTools
{
    public enum AddonDirection
    {
        [Description("通用")]
        Universal = 0,
        [Description("左")]
        Left = 1,
        [Description("右")]
        Right = 2
    }
}
