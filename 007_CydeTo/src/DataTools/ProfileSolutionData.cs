using System.Collections.Generic;

namespace CydeTo.DataTools
{
    /// <summary>
    /// A profile solution of a product series, with its items.
    /// </summary>
    public partial class ProfileSolutionData
    {
        public int id { get; set; }
        public string solution_name { get; set; }
        public bool is_default { get; set; }
        public int? product_series_id { get; set; }
        public int? series_id { get; set; }
        public List<ProfileSolutionItemData> cc_profile_solution_item { get; set; }
    }

    /// <summary>
    /// One profile of a profile solution.
    /// </summary>
    public partial class ProfileSolutionItemData
    {
        public int id { get; set; }
        public int? profile_solution_id { get; set; }
        public int? profile_id { get; set; }
        public ProfileData cc_profile { get; set; }
        public ProfileSolutionData cc_profile_solution { get; set; }
    }

    /// <summary>
    /// An addon solution of a product series.
    /// </summary>
    public partial class AddonSolutionData
    {
        public int id { get; set; }
        public string solution_name { get; set; }
        public bool is_default { get; set; }
        public int series_id { get; set; }
        public int Index { get; set; }
    }
}
