using System.Collections.Generic;

namespace CydeTo.DataTools
{
    /// <summary>
    /// The design templates of the library, loaded once from the main server.
    /// </summary>
    public class DesignDataHelper : LoaderDataHelper<DesignData>
    {
        static DesignDataHelper()
        {
            DataLoaderFactory.Instance.Register(new DataLoader<DesignData>("api/CCDesign/Getcc_design"));
        }

        public static List<DesignData> Designs => Loader.Items;
    }
}
