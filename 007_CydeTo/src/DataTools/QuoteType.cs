/*
 * Auto and Manual alias SystemQuote 0 and CustomQuote 1, so Enum.ToString on 0 or 1 may return
 * either name.
 */
using System.ComponentModel;

namespace CydeTo.DataTools {
    public enum QuoteType {
        [Description("系统报价")]
        SystemQuote = 0,
        [Description("手动报价")]
        CustomQuote = 1,
        [Description("系统报价")]
        Auto = SystemQuote,
        [Description("手动报价")]
        Manual = CustomQuote,
        [Description("无报价")]
        无报价 = 2
    }
}
