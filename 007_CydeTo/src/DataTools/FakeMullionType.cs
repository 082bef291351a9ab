/*
 * Numbers seven kinds from 0 to 6, each with a Description attribute holding its display text;
 * Universal is 0, so a default or unset field reads as Universal.
 */
using System.ComponentModel;

namespace CydeTo.DataTools {
    public enum FakeMullionType {
        //
        // 摘要:
        //     通用
        [Description("通用")]
        Universal = 0,
        //
        // 摘要:
        //     外开
        [Description("外开")]
        OuterOpening = 1,
        //
        // 摘要:
        //     内开
        [Description("内开")]
        InnerOpening = 2,
        //
        // 摘要:
        //     推拉
        [Description("推拉")]
        Sash = 3,
        [Description("外")]
        Out = 4,
        [Description("内")]
        Inner = 5,
        [Description("压花")]
        DebossPerghola = 6
    }
}
