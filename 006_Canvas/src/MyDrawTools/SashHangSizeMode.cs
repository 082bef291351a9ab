/*
 * Two sizing modes with Description labels; None, value 0, is the default.
 */
using System.ComponentModel;

namespace Canvas.MyDrawTools
{
    /// <summary>
    ///  扇挂装尺寸模式
    /// </summary>
    public enum SashHangSizeMode
    {
        [Description("互不关联")]
        None,
        [Description("洞口宽与框宽关联")]
        HoleWithFrame,
    }
}
