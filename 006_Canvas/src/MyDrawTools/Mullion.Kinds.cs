/*
 * After a profile change, links each sub-item of the mullion's profile that names a linked profile
 * id to the profile with that id in the flattened groups. The first match wins, and with no match
 * the old link stays.
 */
using System.Linq;
using CydeTo.DataTools;

namespace Canvas.MyDrawTools
{
    public partial class Mullion
    {
        /// <summary>
        /// 换了型材之后，型材的子项挂上系列里它们所链接的型材
        /// </summary>
        public void SetProfiles(ILookup<BarType, ProfileData> profileGroup)
        {
            if (ProfileData?.cc_profile_item == null) return;
            var all = profileGroup.SelectMany(g => g).ToList();
            foreach (var item in ProfileData.cc_profile_item.Where(i => i.linked_profile_id > 0))
                item.LinkProfileData = all.FirstOrDefault(p => p.id == item.linked_profile_id) ?? item.LinkProfileData;
        }
    }
}
