namespace CydeTo.DataTools
{
    /// <summary>
    /// A processing step of a profile, at a position (上/下/左/右, empty for all) when its condition holds.
    /// </summary>
    public class ProfileProcessing
    {
        public int id { get; set; }
        public int? profile_id { get; set; }
        public string name { get; set; }
        public string position { get; set; }
        public string enable_condition { get; set; }
    }
}
