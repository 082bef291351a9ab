/*
 * Returns the script-solution relations for one script id, filtered from the shared loader's
 * items.
 */
using CydeTo.DataTools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CydeTo.Services.Implements
{
    public class ScriptSolutionRelationServiceImpl : IScriptSolutionRelationService
    {
        public async Task<List<ScriptSolutionRelation>> GetScriptSolution(int scriptId)
        {
            var loader = DataLoaderFactory.Instance.GetLoader<ScriptSolutionRelation>();
            // Items are read only after the load completes.
            await loader.Load(false);
            // Null Items give an empty list, and the result is always a new list.
            return loader.Items != null ? loader.Items.Where(ssr => ssr.script_id == scriptId).ToList() : new List<ScriptSolutionRelation>();
        }
    }
}
