/*
 * Order lock state: 0 unlocked, which is the default, and 1 locked.
 */
using System.ComponentModel;

namespace CydeTo.DataTools {
    public enum LockOrderStyle {
        [Description("未锁定")]
        UnLock = 0,
        [Description("锁定")]
        Lock = 1
    }
}
