using System.Collections.Generic;

namespace CydeTo.DataTools
{
    /// <summary>
    /// The colour surcharges of the series (api/CCColorMoneySolution), loaded once and shared.
    /// </summary>
    public class CCColorMoneySolutionDataHelper : LoaderDataHelper<CCColorMoneySolution>
    {
        static CCColorMoneySolutionDataHelper()
        {
            DataLoaderFactory.Instance.Register(new DataLoader<CCColorMoneySolution>("api/CCColorMoneySolution/Getcc_color_money_solution"));
        }

        public static List<CCColorMoneySolution> Data => Loader.Items;
    }
}
