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
