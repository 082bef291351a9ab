/*
 * Fetches the whole list of profile solution item relation records in one HTTP request to the
 * relation list endpoint, for the base loader to use.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CydeTo.DataTools.Loader
{
    public class ProfileSolutionItemRelationDataLoader : BaseDataLoader<ProfileSolutionItemRelationData>
    {
        protected override async Task<List<ProfileSolutionItemRelationData>> LoadInternal()
        {
            return await MyHttpClient.GetAsyncData2<List<ProfileSolutionItemRelationData>>(ProfileSolutionItemRelationDataEP.ListApiUrl);
        }
    }
}
