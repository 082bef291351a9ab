/*
 * Names the seven minimum-area settings 0 to 6: overall, glass leaf, screen leaf, sliding window,
 * fixed glass, fixed position and opening position.
 */
using System.ComponentModel;

namespace CydeTo.DataTools {
    public enum MinAreaName {
        [Description("最小面积")]
        Frame = 0,
        [Description("玻扇最小面积")]
        LeafWindow = 1,
        [Description("纱扇最小面积")]
        ScreenLeaf = 2,
        [Description("推拉窗最小面积")]
        Sash = 3,
        [Description("固玻最小面积")]
        Glass = 4,
        [Description("固定位最小面积")]
        FixedPosition = 5,
        [Description("开启位最小面积")]
        LeafPosition = 6
    }
}
