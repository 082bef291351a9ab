/*
 * Four lock or handle kinds numbered 0 to 3, each with a Description label.
 */
using System.ComponentModel;

namespace CydeTo.DataTools {
    public enum LockType {
        [Description("一字锁")]
        CylinderLock = 0,
        [Description("钩锁")]
        HookLock = 1,
        [Description("执手")]
        NormalHandle = 2,
        [Description("拉手")]
        PushHandle = 3
    }
}
