/*
 * Fetches the full profile solution list from the CCProfileSolution endpoint as the loader's
 * items, and overrides Wait to return true.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CydeTo.DataTools.Loader
{
    public class ProfileSolutionDataLoader : BaseDataLoader<ProfileSolutionData>
    {
        public override bool Wait => true;

        protected override async Task<List<ProfileSolutionData>> LoadInternal()
        {
            return await MyHttpClient.GetAsyncData2<List<ProfileSolutionData>>($"api/CCProfileSolution/Getcc_profile_solution");
        }
    }
}
