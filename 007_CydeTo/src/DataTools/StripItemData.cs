namespace CydeTo.DataTools
{
    /// <summary>
    /// A bar of a grille template: its formulas (length, count), the condition that enables it and its finish.
    /// </summary>
    public class StripItemData
    {
        public string name { get; set; }
        public string code { get; set; }
        public string wh_id { get; set; }
        public string calc_formula { get; set; }
        public string count { get; set; }
        public string cut_angle { get; set; }
        public string enable_condition { get; set; }
        public string note { get; set; }
        public FaceType face_type { get; set; }
        public SurfaceColorType surface_color { get; set; }
    }
}
