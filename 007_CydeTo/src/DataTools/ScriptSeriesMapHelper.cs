using System.Collections.Generic;
using System.Threading.Tasks;

namespace CydeTo.DataTools
{
    /// <summary>
    /// The products bound to a series: script_series_id is the series a script is made from.
    /// </summary>
    public class ScriptSeriesMapData
    {
        public int id { get; set; }
        public int script_id { get; set; }
        public int script_series_id { get; set; }
    }

    public class ScriptSeriesMapHelper
    {
        public static List<ScriptSeriesMapData> ScriptSeriesMapList { get; private set; }

        public async Task LoadData(bool forceLoad = false)
        {
            if (ScriptSeriesMapList == null || forceLoad)
                ScriptSeriesMapList = await MyHttpClient.GetAsyncData2<List<ScriptSeriesMapData>>("api/ScriptSeriesMap/GetScriptSeriesMap") ?? new List<ScriptSeriesMapData>();
        }
    }
}
