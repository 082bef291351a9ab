using System.Collections.Generic;

namespace CydeTo.DataTools
{
    /// <summary>
    /// The profile-solution items that the loader holds.
    /// </summary>
    public class ProfileSolutionItemHelper
    {
        public static List<ProfileSolutionItemData> ProfileSolutionItemDatas => DataLoaderFactory.Instance.GetLoader<ProfileSolutionItemData>().Items;
    }

    /// <summary>
    /// The endpoints of the profile-solution item relations.
    /// </summary>
    public static class ProfileSolutionItemRelationDataEP
    {
        public const string ListApiUrl = "api/CCProfileSolutionItemRelation/Getcc_profile_solution_item_relation";
    }

    /// <summary>
    /// A product type, the top level of the product-series tree.
    /// </summary>
    public partial class ProductType
    {
        public int id { get; set; }
        public int pid { get; set; }
        public string name { get; set; }
        public int? priority { get; set; }
        public int Index { get; set; }
    }
}
