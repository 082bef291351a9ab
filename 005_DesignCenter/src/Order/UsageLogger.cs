using CydeTo.AnalysisService;

namespace DesignCenter.Helper
{
    /// <summary>
    /// Counts what the users do in the statistics log.
    /// </summary>
    public static class UsageLogger
    {
        public static void AddOrderByFactory(int count)
        {
            for (int i = 0; i < count; i++)
                AnalysisService.Logger("add_order_by_factory");
        }
    }
}
