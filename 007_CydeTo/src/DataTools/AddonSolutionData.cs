/*
 * Adds a nullable priority to the addon solution records, so a missing value stays null.
 */
namespace CydeTo.DataTools
{
    public partial class AddonSolutionData
    {
        public int? priority { get; set; }
    }
}
