/*
 * When glass is ordered, 0 to 2; None, labelled as no glass, is 0 and so the default value.
 */
using System.ComponentModel;

namespace CydeTo.DataTools {
    public enum GlassOrderMoment {
        //
        // 摘要:
        //     没有玻璃
        [Description("没有玻璃")]
        None = 0,
        //
        // 摘要:
        //     下单时订
        [Description("下单时订")]
        WhenOrder = 1,
        //
        // 摘要:
        //     外框装完订
        [Description("外框装完订")]
        WhenFrameInstalled = 2
    }
}
