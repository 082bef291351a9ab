namespace CydeTo.DataTools
{
    /// <summary>
    /// A hole of a bill-of-materials bar: the profile it is cut in and where.
    /// </summary>
    public class OutitemHoleData
    {
        public int outitem_bom_id { get; set; }
        public string profile_code { get; set; }
        public string profile_name { get; set; }
        public string holing_code { get; set; }
        public HolingType holing_type { get; set; }
        public double holing_width { get; set; }
        public double x_length { get; set; }
        public string angle_position { get; set; }
    }
}
