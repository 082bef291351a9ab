/*
 * States 0 to 2, each labelled by both DXDescription and Description.
 */
using System.ComponentModel;
using CydeTo.Extensions;

namespace CydeTo.DataTools {
    public enum FinanceAgentStatus {
        [DXDescription("未发送")]
        [Description("未发送")]
        UnSent = 0,

        /// <summary>
        /// Sent's two attributes hold different text, so the label shown depends on which attribute
        /// is read.
        /// </summary>
        [DXDescription("待确认")]
        [Description("已发送")]
        Sent = 1,

        [DXDescription("已确认")]
        [Description("已确认")]
        Confirmed = 2
    }
}
