/*
 * Returns the profile solution list for a script, looked up either from a ScriptData object or
 * from its integer id.
 */
using CydeTo.DataTools;
using System.Collections.Generic;

namespace CydeTo.Services
{
    public interface IProfileService
    {
        List<ProfileSolutionData> GetSolutionByScript(ScriptData scriptData);

        List<ProfileSolutionData> GetSolutionByScript(int scriptId);
    }
}
