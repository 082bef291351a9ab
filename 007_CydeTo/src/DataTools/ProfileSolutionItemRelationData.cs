/*
 * Record linking a base solution item to a linked item by id, plus both item objects.
 */
namespace CydeTo.DataTools
{
    public class ProfileSolutionItemRelationData
    {
        public int id { get; set; }
        public int? base_item_id { get; set; }
        public int? link_item_id { get; set; }
        /// <summary>
        /// Comma-separated text; OffsetZ reads only its first number.
        /// </summary>
        public string offset_z { get; set; }
        public virtual ProfileSolutionItemData cc_profile_solution_item_basic { get; set; }
        public virtual ProfileSolutionItemData cc_profile_solution_item_link { get; set; }
        public virtual string cc_profile_solution_item_link_names { get; set; }
    }
}
