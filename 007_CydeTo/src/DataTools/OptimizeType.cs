/*
 * False 0 mixes all angles, True 1 separates them, and HybridOptimize 2 mixes special angles.
 */
using System.ComponentModel;

namespace CydeTo.DataTools {
    public enum OptimizeType {
        [Description("所有角度混和优化")]
        False = 0,
        [Description("各角度分开优化")]
        True = 1,
        [Description("特殊角度混合优化")]
        HybridOptimize = 2,
    }
}
