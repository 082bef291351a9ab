namespace DesignCenter.OptimizerNew
{
    /// <summary>
    /// The optimizer that the cc_useNewOptimizer setting chooses; it takes the orders alone.
    /// </summary>
    public class OptimizeBomDlg : Optimizer.OptimizeBomDlg
    {
    }
}
