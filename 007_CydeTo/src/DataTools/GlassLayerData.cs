namespace CydeTo.DataTools
{
    /// <summary>
    /// One layer of a glass (cc_glass_layers), e.g. a pane or the gap between two.
    /// </summary>
    public class GlassLayerData
    {
        public int id { get; set; }
        public int cc_glass_id { get; set; }
        public string name { get; set; }
        public double thick { get; set; }
    }
}
