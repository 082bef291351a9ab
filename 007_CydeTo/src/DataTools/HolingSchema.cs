/*
 * Two hole enums: HolingSchema picks how hole positions are spaced between fixed ends or fixed
 * gaps, HolingType whether a hole connects or drains.
 */
using System.ComponentModel;

namespace CydeTo.DataTools {
    public enum HolingSchema {
        //
        // 摘要:
        //     两端定值，间距均分
        [Description("两端定值，间距均分")]
        BothFixation = 0,
        //
        // 摘要:
        //     间距定值，两端均分
        [Description("间距定值，两端均分")]
        CenterFixation = 1,
        //
        // 摘要:
        //     按分隔均分
        [Description("按分隔均分")]
        DivideAvg = 2
    }

    /// <summary>
    /// Connecting holes are 0, so an unset HolingType reads as ConnectHole.
    /// </summary>
    public enum HolingType {
        //
        // 摘要:
        //     连接孔
        [Description("连接孔")]
        ConnectHole = 0,
        //
        // 摘要:
        //     排水孔
        [Description("排水孔")]
        WeepHole = 1
    }
}
