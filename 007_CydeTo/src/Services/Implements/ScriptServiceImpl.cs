/*
 * Fetches detailed script info by id, caching it per instance, and lists scripts from the shared
 * loader.
 */
using CydeTo.DataTools;
using CydeTo.DataTools.Loader;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CydeTo.Services.Implements
{
    class ScriptServiceImpl: IScriptService
    {
        /// <summary>
        /// Caches results per service instance, keyed by script id. Entries are never removed, so
        /// later server changes aren't seen.
        /// </summary>
        private Dictionary<int, ScriptInfoData> _detailScriptData = new Dictionary<int, ScriptInfoData>();
        public async Task<ScriptInfoData> GetScript(int id)
        {
            if (_detailScriptData.ContainsKey(id))
                return _detailScriptData[id];

            try
            {
                var item = await MyHttpClient.GetAsyncData<ScriptInfoData>(string.Format("api/Scripts/GetScriptInfoData?scriptId={0}", id));
                if (item != null)
                {
                    // Stores the result under the returned script's own id, so later calls hit the
                    // cache only when that equals the requested id.
                    _detailScriptData[item.Script.id] = item;
                }
                return item;
            }
            catch (Exception)
            {

                // A failed request returns null and caches nothing, so the next call tries again.
                return null;
            }
            
        }

        public List<ScriptData> Scripts
        {
            get { return DataLoaderFactory.Instance.GetLoader<ScriptData>().Items; }
        }

        public void Add(ScriptData scriptData)
        {
           
            throw new NotImplementedException();
        }
    }
}
