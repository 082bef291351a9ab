/*
 * Cutting optimizer priority: 0 favours optimization rate, 1 favours profile cutting.
 */
using System.ComponentModel;

namespace CydeTo.DataTools {
    public enum ProfileOptimizerMode {
        [Description("优化率优先")]
        OptimizerRatePriority = 0,
        [Description("型材切割优先")]
        ProfileCutPriority = 1
    }
}
