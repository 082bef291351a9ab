/*
 * Two calculation policies with Description labels; DistanceFirst, value 0, is the default.
 */
using System.ComponentModel;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 百叶窗计算策略
    /// </summary>
    public enum ShutterCalcPolicy
    {
        [Description("间距优先")]
        DistanceFirst,
        [Description("等分优先")]
        DivideFirst
    }

}
