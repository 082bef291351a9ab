namespace CydeTo.DataTools
{
    public partial class CCGlassSolutionItem
    {
        public int? glass_id { get; set; }
    }
}
