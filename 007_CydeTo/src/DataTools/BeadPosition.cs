using System.ComponentModel;

namespace CydeTo.DataTools
{
    /// <summary>
    /// The side of the glass a bead sits on.
    /// </summary>
    public enum BeadPosition
    {
        [Description("外侧")] 外侧 = 0,
        [Description("内侧")] 内侧 = 1
    }
}
