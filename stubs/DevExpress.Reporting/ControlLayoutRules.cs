// Stand-in for DevExpress `DevExpress.XtraPrinting.Native.ControlLayoutRules`: only the members that the parts call.
using System;

namespace DevExpress.XtraPrinting.Native {
    [Flags]
    public enum ControlLayoutRules {
        None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, Move = 16, MoveWithParent = 32, CellResizeStyle = 64,
        SizingLeft = 128, SizingRight = 256, SizingTop = 512, SizingBottom = 1024,
        LeftSizeable = Left, RightSizeable = Right, TopSizeable = Top, BottomSizeable = Bottom,
        AllSizeable = Left | Right | Top | Bottom, Moveable = Move
    }
}
