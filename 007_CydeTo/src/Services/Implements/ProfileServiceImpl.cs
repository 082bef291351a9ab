/*
 * Implements IProfileService with two GetSolutionByScript overloads, one taking a script object
 * and one taking an id, and both return null.
 */
using CydeTo.DataTools;
using CydeTo.DataTools.Loader;
using System.Collections.Generic;

namespace CydeTo.Services.Implements
{
    public class ProfileServiceImpl : IProfileService
    {
        public List<ProfileSolutionData> GetSolutionByScript(ScriptData scriptData)
        {
            return null;
        }


       

        public List<ProfileSolutionData> GetSolutionByScript(int scriptId)
        {
            return null;
        }
    }
}
