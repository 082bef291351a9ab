using System.Linq;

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
            var relation = ProfileRelations?.FirstOrDefault(r => r.profile_id == container.id && r.link_profile_id == profile.id);
            return relation?.insert_len ?? 0;
        }
    }
}
