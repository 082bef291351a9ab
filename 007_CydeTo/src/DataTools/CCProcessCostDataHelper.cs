using System.Collections.Generic;

namespace CydeTo.DataTools
{
    /// <summary>
    /// The processing costs of profiles (api/CCProcessCost/Getcc_process_cost), shared by every helper.
    /// </summary>
    public class CCProcessCostDataHelper : LoaderDataHelper<CCProcessCostData>
    {
        public static List<CCProcessCostData> ProcessCosts => Loader.Items;
    }

    /// <summary>
    /// A processing cost: by surface colour (color_code lists the colours it covers) or by bridge-cut kind (item),
    /// per tonne for a part with a thermal break and without, with its rebate.
    /// </summary>
    public class CCProcessCostData
    {
        public int id { get; set; }
        public string item { get; set; }
        public string color_code { get; set; }
        public double BridgeCost { get; set; }
        public double UnBridgeCost { get; set; }
        public double rebate { get; set; }
    }
}
