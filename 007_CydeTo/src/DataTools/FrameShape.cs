using System.ComponentModel;

namespace CydeTo.DataTools {
    /// <summary>
    /// DoorWindowLeft is described as the right-ear door-window and DoorWindowRight as the left-ear
    /// one, so go by the Description, not the name. Values are stored, so append new shapes.
    /// </summary>
    public enum FrameShape {
        //
        // 摘要:
        //     普通
        [Description("普通")]
        CommonSquare = 0,
        //
        // 摘要:
        //     门联窗
        [Description("门联窗")]
        DoorWindow = 1,
        //
        // 摘要:
        //     右耳门联窗
        [Description("右耳门联窗")]
        DoorWindowLeft = 2,
        //
        // 摘要:
        //     左耳门联窗
        [Description("左耳门联窗")]
        DoorWindowRight = 3,
        //
        // 摘要:
        //     连体圆弧
        [Description("连体圆弧")]
        JoinArc = 4,
        //
        // 摘要:
        //     斜边圆弧
        [Description("斜边圆弧")]
        ObliqueArc = 5,
        //
        // 摘要:
        //     三角顶
        [Description("三角顶")]
        Triangle = 6,
        //
        // 摘要:
        //     斜边窗
        [Description("斜边窗")]
        Oblique = 7,
        //
        // 摘要:
        //     立体圆弧
        [Description("立体圆弧")]
        StereoscopicArc = 8
    }
}
