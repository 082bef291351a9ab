namespace CydeTo.DataTools
{
    public partial class ProductSeriesData
    {
        public string english { get; set; }
    }
}
