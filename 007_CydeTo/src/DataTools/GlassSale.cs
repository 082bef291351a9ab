namespace CydeTo.DataTools
{
    /// <summary>
    /// 玻璃售价
    /// </summary>
    public class GlassSale
    {
        /// <summary>
        /// Id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 玻璃ID
        /// </summary>
        public int cc_glass_id { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        public double sale { get; set; }

        /// <summary>
        /// 条件
        /// </summary>
        public string condition { get; set; }
    }
}
