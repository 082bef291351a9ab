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
