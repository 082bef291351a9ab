/*
 * Join kinds for the window side (0 to 2) and the door side (3 to 5), plus Default at -1; each
 * door value is its window value plus 3, e.g. WindowStraightH 1 and DoorStraightH 4.
 */
using System.ComponentModel;

namespace CydeTo.DataTools {
    /// <summary>
    /// default(FrameDoorBarJoinType) is 0, which is WindowStraightV, not Default, so Default must
    /// be assigned explicitly.
    /// </summary>
    public enum FrameDoorBarJoinType {
        //
        // 摘要:
        //     默认
        [Description("默认")]
        Default = -1,
        //
        // 摘要:
        //     窗侧竖通
        [Description("窗侧竖通")]
        WindowStraightV = 0,
        //
        // 摘要:
        //     窗侧横通
        [Description("窗侧横通")]
        WindowStraightH = 1,
        //
        // 摘要:
        //     窗侧斜连接
        [Description("窗侧斜连接")]
        WindowStraight45 = 2,
        //
        // 摘要:
        //     门侧竖通
        [Description("门侧竖通")]
        DoorStraightV = 3,
        //
        // 摘要:
        //     门侧横通
        [Description("门侧横通")]
        DoorStraightH = 4,
        //
        // 摘要:
        //     门侧斜连接
        [Description("门侧斜连接")]
        DoorStraight45 = 5
    }
}
