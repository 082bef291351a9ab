/*
 * Handle alignment values with Description labels; the last two names add no new values.
 */
using System.ComponentModel;

namespace Canvas.MyDrawTools
{
    /// <summary>
    ///     拉手对齐方向（横向、竖向）
    /// </summary>
    public enum HandleAlignment
    {
        [Description("竖向")]
        Vertical,
        [Description("横向")]
        Horizontal,
        [Description("靠左")]
        Left,
        [Description("靠右")]
        Right,
        /// <summary>
        /// Align_left equals Left (2) and Align_right equals Right (3), so comparisons treat them
        /// as identical.
        /// </summary>
        Align_left = Left,
        Align_right = Right
    }
}
