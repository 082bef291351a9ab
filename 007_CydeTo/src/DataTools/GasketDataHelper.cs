using System.Collections.Generic;

namespace CydeTo.DataTools
{
    /// <summary>
    /// The gaskets of the catalogue (api/CCGasket/Getcc_gasket), shared by every helper.
    /// </summary>
    public class GasketDataHelper : LoaderDataHelper<GasketData>
    {
        public static List<GasketData> GasketList => Loader.Items;
    }

    /// <summary>
    /// What a gasket is for; Sealings seal a frame against its sashes.
    /// </summary>
    public enum GasketType
    {
        Sealings = 0,
    }
}
