using System.Collections.Generic;

namespace CydeTo.DataTools
{
    /// <summary>
    /// A product series of a product type, with its profile solutions.
    /// </summary>
    public partial class ProductSeriesData
    {
        public int id { get; set; }
        public string name { get; set; }
        public int? priority { get; set; }
        public string brand_id { get; set; }
        public int? product_type_id { get; set; }
        public bool is_library { get; set; }
        public int Index { get; set; }
        public ProductType cc_product_type { get; set; }
        public List<ProfileSolutionData> cc_profile_solution { get; set; }
    }

    /// <summary>
    /// A node of the product-series tree: a type, a series, or one of its solutions.
    /// </summary>
    public class ProductSerisesTreeObject
    {
        public int id { get; set; }
        public int parent_id { get; set; }
        public string name { get; set; }
        public string english { get; set; }
        public int? priority { get; set; }
        public ProductType ProductType { get; set; }
        public ProductSeriesData Series { get; set; }
        public ProfileSolutionData ProfileSolution { get; set; }
        public AddonSolutionData AddonSolution { get; set; }
    }

    /// <summary>
    /// What a copy of a profile solution sends and gets back.
    /// </summary>
    public class CopySolutionClass
    {
        public string Name { get; set; }
        public int Sort { get; set; }
        public int CopyToSeriesId { get; set; }
        public ProductSeriesData ProductSeriesData { get; set; }
        public List<ProfileSolutionItemData> ProfileSolutionItemDatas { get; set; }
        public List<ProfileSolutionItemData> ProfileSolutionItems { get; set; }
        public List<ProfileRelationData> ProfileRelations { get; set; }
    }

    /// <summary>
    /// A price type of the scripts.
    /// </summary>
    public class CCScriptMoneyTypeData
    {
        public int id { get; set; }
        public string type_name { get; set; }
    }

    /// <summary>
    /// A customer's discount on one price type, as kept in its discount_json.
    /// </summary>
    public class DiscountInfo
    {
        public string typename { get; set; }
        public double discount { get; set; }
    }
}

namespace CydeTo.DataTools
{
    public partial class ProductSeriesData
    {
        public string english { get; set; }
    }
}
