/*
 * Door style options with explicit values 0 to 3, so stored numbers stay fixed if members are
 * reordered.
 */
using System.ComponentModel;

namespace Canvas.MyDrawTools
{
    public enum KFCStyle
    {
        [Description("无")]
        None = 0,

        [Description("商务门")]
        BusinessDoor = 1,

        [Description("带中腰")]
        HasMid = 2,

        [Description("带横拉手")]
        HasHorHandle = 3
    }
}
