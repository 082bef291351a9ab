/*
 * Handle placement values with Description labels; Both is 2, after Inner 0 and Outter 1.
 */
using System.ComponentModel;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 拉手位置
    /// </summary>
    public enum HandlePosition
    {
        [Description("室内")]
        Inner,
        [Description("室外")]
        Outter,
        [Description("双面")]
        Both,
    }
}
