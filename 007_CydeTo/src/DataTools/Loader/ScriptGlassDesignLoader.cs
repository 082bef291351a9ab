/*
 * Fetches the script glass design list from the CCScriptGlassDesign endpoint and returns the HTTP
 * task directly as the loaded items.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CydeTo.DataTools.Loader
{
    public class ScriptGlassDesignLoader : BaseDataLoader<ScriptGlassDesign>
    {
        protected override Task<List<ScriptGlassDesign>> LoadInternal()
        {
            return MyHttpClient.GetAsyncData2<List<ScriptGlassDesign>>($"api/CCScriptGlassDesign/Getcc_script_glass_design");
        }
    }
}
