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

namespace CydeTo.DataTools
{
    /// <summary>
    /// The fields of a wall-cabinet solution's item: the profile, its graph row, length and side.
    /// </summary>
    public partial class ProfileSolutionItemData
    {
        public int? ProfileId { get; set; }
        public int? GraphRowId { get; set; }
        public double? Length { get; set; }
        public int? LengthMode { get; set; }
        public int? Side { get; set; }
        public bool? Sloping { get; set; }
    }
}

namespace CydeTo.DataTools
{
    public partial class ProfileSolutionData
    {
        /// <summary>
        /// How an order's bill of materials is made with this solution.
        /// </summary>
        public enum SolutionStatus
        {
            /// <summary>Computed from the solution.</summary>
            Normal = 0,
            /// <summary>Entered by hand.</summary>
            Manual = 1,
            /// <summary>On trial: computed, then split by hand.</summary>
            Trial = 2
        }

        public SolutionStatus status { get; set; }
    }
}
