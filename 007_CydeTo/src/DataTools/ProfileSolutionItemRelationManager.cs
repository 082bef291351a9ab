/*
 * Loads relation records through the shared loader factory, reports the outcome through events,
 * and answers queries on the cached list, which the static methods read again from the loader on
 * every call. GetRelationsBySolution narrows the query to one solution's items and hands off to
 * GetRelationsBySolutionItems, which pairs a base item with every other item. OffsetZ parses the
 * stored Z offset between two profiles' solutions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CydeTo.DataTools
{
    public class ProfileSolutionItemRelationManager
    {
        #region Events
        public event Action OnLoadDataCompleted;
        public event Action<Exception> OnErrorOccurred;
        #endregion

        public static List<ProfileSolutionItemRelationData> ProfileSolutionItemRelations
        {
            get
            {
                return DataLoaderFactory.Instance.GetLoader<ProfileSolutionItemRelationData>().Items;
            }
        }
        public async Task LoadData(bool forceLoad = false)
        {
            // If the cache is already filled and forceLoad is not set, nothing is loaded, but the
            // completion event still fires so callers go on the same way.
            if (ProfileSolutionItemRelationManager.ProfileSolutionItemRelations != null && !forceLoad)
            {
                if (OnLoadDataCompleted != null)
                    OnLoadDataCompleted();
                return;
            }
            try
            {
                var loader = DataLoaderFactory.Instance.GetLoader<ProfileSolutionItemRelationData>();
                await loader.Load(forceLoad);
                if (OnLoadDataCompleted != null)
                    OnLoadDataCompleted();
            }
            catch (Exception ex)
            {
                // Failures go only to OnErrorOccurred; the exception is not rethrown, so the
                // returned task completes normally.
                if (OnErrorOccurred != null)
                    OnErrorOccurred(ex);
            }
        }
        public static List<ProfileSolutionItemRelationData> GetRelationsBySolution(ProfileSolutionItemData baseData,ProfileSolutionData solution)
        {
            List<ProfileSolutionItemRelationData> result = new List<ProfileSolutionItemRelationData>();
            if (ProfileSolutionItemRelations == null||baseData==null||solution==null
                || solution.cc_profile_solution_item.Count <= 0)
                return result;

            return GetRelationsBySolutionItems(baseData, solution.cc_profile_solution_item);
        }
        public static List<ProfileSolutionItemRelationData> GetRelationsBySolutionItems(ProfileSolutionItemData baseData, IEnumerable<ProfileSolutionItemData> items)
        {
            List<ProfileSolutionItemRelationData> result = new List<ProfileSolutionItemRelationData>();
            if (items == null||!items.Any())
                return result;

            // Only stored relations whose base is this item are candidates; they are the cached
            // objects themselves, so the edits below change the cache.
            var relations = ProfileSolutionItemRelations.Where(o => o.base_item_id == baseData.id).ToList();

            foreach (var p in items)
            {
                if (p.id == baseData.id)
                    continue;
                var r = relations.FirstOrDefault(o => o.link_item_id.Value == p.id);
                // With no stored relation, an unsaved one is created with no id or offset and
                // appended.
                if (r == null)
                {
                    r = new ProfileSolutionItemRelationData();
                    r.base_item_id = baseData.id;
                    r.link_item_id = p.id;
                    r.cc_profile_solution_item_basic = baseData;
                    r.cc_profile_solution_item_link = p;
                    result.Add(r);
                }
                else
                {
                    r.cc_profile_solution_item_basic = baseData;
                    if(r.cc_profile_solution_item_link == null)
                        r.cc_profile_solution_item_link = ProfileSolutionItemHelper.ProfileSolutionItemDatas.SingleOrDefault(o => o.id == r.link_item_id);
                    // Stored relations go to the front: for items A (stored), B (new) and C
                    // (stored), the result is C, A, B.
                    result.Insert(0, r);
                }
            }
            return result;
        }
        public static double OffsetZ(ProfileData baseData, ProfileData linkData)
        {
            if (baseData == null || linkData == null ||
                baseData.profile_solution_id == null || linkData.profile_solution_id == null ||
                ProfileSolutionItemRelations == null)
                return 0;

            // Profiles are matched by their profile_solution_id values, used as the base and link
            // item ids; any missing input above yields 0.
            var r = ProfileSolutionItemRelations.FirstOrDefault(e => e.base_item_id == baseData.profile_solution_id && e.link_item_id == linkData.profile_solution_id);
            if (r == null || string.IsNullOrEmpty(r.offset_z))
                return 0;
            // Both ASCII and full-width commas split the text, and only the first entry is used,
            // so "12.5,3" yields 12.5.
            var zs = r.offset_z.Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries);
            if (zs.Length == 0)
                return 0;

            double result = 0;
            // If the first entry can't be parsed, the failed TryParse leaves result at 0.
            result = double.TryParse(zs[0], out result) ? double.Parse(zs[0]) : result;
            return result;
        }
    }
}
