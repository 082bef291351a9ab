/*
 * Keeps the profile relations in one static list that every instance shares; LoadData fetches it
 * the first time, or again when forced. Each fetch also clears the static cache, so nothing looked
 * up from the old list survives. InsertLength reads the list to find how far one profile goes into
 * another.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;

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
                // A null reply becomes an empty list, so ProfileRelations is never null after a
                // load and the next unforced call does not fetch again.
                ProfileRelations = await MyHttpClient.GetAsyncData2<List<ProfileRelationData>>("api/CCProfileRelation/Getcc_profile_relation") ?? new List<ProfileRelationData>();
                // Cleared only after a real fetch; an unforced call that finds data already loaded
                // keeps the cache.
                ClearRelationCache();
            }
        }

        public static void ClearRelationCache()
        {
            relationCache.Clear();
        }
    }
}

namespace CydeTo.DataTools
{
    public partial class RelationManager
    {
        /// <summary>
        /// profile 插进 container 的深度：同一型材取它自身的插入量，两种型材取登记的插入量，没有登记为 0
        /// </summary>
        public static double InsertLength(ProfileData container, ProfileData profile)
        {
            if (container == null || profile == null) return 0;
            if (container.id == profile.id) return profile.self_insert_len;
            // Only the container-to-profile direction is searched, so a relation stored with the
            // two ids swapped is not found. Before any load ProfileRelations is null and the
            // result is 0.
            var relation = ProfileRelations?.FirstOrDefault(r => r.profile_id == container.id && r.link_profile_id == profile.id);
            return relation?.insert_len ?? 0;
        }
    }
}
