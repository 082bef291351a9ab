using System.Collections.Generic;
using System.Threading.Tasks;

namespace CydeTo.DataTools
{
    /// <summary>
    /// The relations between profiles (api/CCProfileRelation/Getcc_profile_relation), shared by
    /// every manager; ClearRelationCache drops what was looked up from them.
    /// </summary>
    public partial class RelationManager
    {
        private static readonly Dictionary<string, object> relationCache = new Dictionary<string, object>();

        public static List<ProfileRelationData> ProfileRelations { get; private set; }

        public async Task LoadData(bool forceLoad)
        {
            if (ProfileRelations == null || forceLoad)
            {
                ProfileRelations = await MyHttpClient.GetAsyncData2<List<ProfileRelationData>>("api/CCProfileRelation/Getcc_profile_relation") ?? new List<ProfileRelationData>();
                ClearRelationCache();
            }
        }

        public static void ClearRelationCache()
        {
            relationCache.Clear();
        }
    }
}
