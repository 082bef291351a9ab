namespace CydeTo.DataTools
{
    /// <summary>
    /// The profile kind and spec of a bar, by which a saved profile finds the bar it is cut from.
    /// </summary>
    public partial class CCBar
    {
        public BarType barType { get; set; }
        public string barSpec { get; set; }
    }

    // The fields that CCBar hands on to what is made from it (the same as 007's screens need; one
    // copy stays at merge).
    public partial class ProfileData
    {
        public string remaining_limit { get; set; }
        public double BigFaceWidth { get; set; }
    }

    public partial class ProfileItemData
    {
        public double? meter_weight { get; set; }
        public double coating_length { get; set; }
    }

    public partial class AddonProfileRelationData
    {
        public string name { get; set; }
        public string code { get; set; }
        public string VenusId { get; set; }
        public double coating_length { get; set; }
    }

    public partial class GlassItemData
    {
        public double? cost { get; set; }
        public double? meter_weight { get; set; }
        public double coating_length { get; set; }
    }
}
