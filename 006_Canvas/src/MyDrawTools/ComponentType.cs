/*
 * Enumerates component kinds with fixed integer values; values 2 to 4 mark where infill sits or
 * who supplies it.
 */
using System.ComponentModel;

namespace Canvas.MyDrawTools
{
    public enum ComponentType
    {

        [Description("窗")]
        Window = 0,

        [Description("门")]
        Door = 1,
        // 填充物的位置：室外、室内(CSG)，以及客户自备的部件
        [Description("室外")]
        Out = 2,
        [Description("室内")]
        CSG = 3,
        [Description("客供件")]
        GuestComponent = 4
    }
}
