/*
 * Asynchronously returns the script-to-solution relation records for one script id.
 */
using CydeTo.DataTools;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CydeTo.Services
{
    public interface IScriptSolutionRelationService
    {
        Task<List<ScriptSolutionRelation>> GetScriptSolution(int scriptId);
    }
}
