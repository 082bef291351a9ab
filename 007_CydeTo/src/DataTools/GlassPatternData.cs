namespace CydeTo.DataTools
{
    /// <summary>
    /// 玻璃款式：编码、成本与价格
    /// </summary>
    public partial class GlassPatternData
    {
        public int id { get; set; }
        public string code { get; set; }
        public double cost { get; set; }
        public double price { get; set; }
    }

    /// <summary>
    /// 面玻与底玻组合的成本与价格
    /// </summary>
    public partial class GlassCombinationData
    {
        public int id { get; set; }
        public double cost { get; set; }
        public double price { get; set; }
        public double down_cost { get; set; }
        public double down_price { get; set; }
    }
}
