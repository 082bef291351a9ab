/*
 * Only Right exists, valued 3; the default 0 has no name.
 */
using System.ComponentModel;

namespace CydeTo.DataTools {
    public enum MovePosition {
        [Description("右")]
        Right = 3
    }
}
