/*
 * Names how a section template's dimension lines are transformed, each with a display description.
 */
using System.ComponentModel;

namespace CydeTo.DataTools
{
    /// <summary>
    /// 截面模板尺寸线变换
    /// </summary>
    public enum StripTemplateDataTransform
    {
        [Description("不变换")]
        None = 0,
        [Description("水平翻转")]
        FlipHorizontal = 1,
        [Description("垂直翻转")]
        FlipVertical = 2,
        /// <summary>
        /// Its value is 4, not 1 and 2 combined, so test it by equality.
        /// </summary>
        [Description("水平垂直翻转")]
        FlipHorizontalVertical = 4,
    }
}
