/*
 * Two line kinds, Frame and Beam, each with a Description label.
 */
using System.ComponentModel;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 线条类型
    /// </summary>
    public enum LineType
    {
        [Description("框")]
        Frame,
        [Description("梁")]
        Beam
    }
}
