/*
 * Handle anchor sides, each with a Description; None comes last, so its value is 4, and
 * default(HandleAnchor) is Top.
 */
using System.ComponentModel;

namespace Canvas.MyDrawTools
{
    /// <summary>
    ///     拉手相对扇的位置
    /// </summary>
    public enum HandleAnchor
    {
        [Description("上")]
        Top,

        [Description("下")]
        Bottom,

        [Description("左")]
        Left,

        [Description("右")]
        Right,

        [Description("无")]
        None
    }
}
