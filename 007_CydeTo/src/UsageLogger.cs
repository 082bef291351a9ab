namespace CydeTo
{
    /// <summary>
    /// The usage counts the statistics log keeps for the company.
    /// </summary>
    public static class UsageLogger
    {
        /// <summary>
        /// Records count orders added by the factory.
        /// </summary>
        public static void AddOrderByFactory(int count)
        {
            for (int i = 0; i < count; i++)
            {
                AnalysisService.AnalysisService.Logger("AddOrderByFactory");
            }
        }
    }
}
