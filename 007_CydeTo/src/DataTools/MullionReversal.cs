/*
 * Only None exists, valued 0, which is also the default.
 */
using System.ComponentModel;

namespace CydeTo.DataTools {
    public enum MullionReversal {
        [Description("无")]
        None = 0
    }
}
