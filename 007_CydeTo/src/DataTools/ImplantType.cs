/*
 * Two mounting styles, built-in 0 and independent 1, with labels.
 */
using System.ComponentModel;

namespace CydeTo.DataTools {
    public enum ImplantType {
        [Description("嵌入式")]
        BuiltIn = 0,
        [Description("独立式")]
        Independent = 1
    }
}
