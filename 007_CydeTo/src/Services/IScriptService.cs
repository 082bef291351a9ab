/*
 * Script store: the list and Add are synchronous, but fetching full script info by id returns a
 * Task.
 */
using CydeTo.DataTools;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CydeTo.Services
{
    public interface IScriptService
    {
        List<ScriptData> Scripts { get; }

        void Add(ScriptData scriptData);

        Task<ScriptInfoData> GetScript(int id);
    }
}
