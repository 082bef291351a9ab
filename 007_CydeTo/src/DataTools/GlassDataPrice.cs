namespace CydeTo.DataTools
{
    /// <summary>
    /// 玻璃资料
    /// </summary>
    public class GlassDataPrice
    {
        /// <summary>
        /// 标识
        /// </summary>
        /// <value>The identifier.</value>
        public int id { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        /// <value>The name.</value>
        public string name { get; set; }

        /// <summary>
        /// 规格描述
        /// </summary>
        /// <value>The spec.</value>
        public string spec { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        /// <value>The note.</value>
        public string note { get; set; }

        /// <summary>
        /// 销售价格
        /// </summary>
        /// <value>The sale_price.</value>
        public double sale_price { get; set; }

        /// <summary>
        /// 工厂成本
        /// </summary>
        /// <value>The cost.</value>
        public double cost { get; set; }
    }
    /// <summary>
    /// Each rule points at a glass through cc_glass_id. The condition is kept as text and nothing
    /// in this class evaluates it or orders rules by priority. priority is a double, so fractional
    /// and equal values are both possible.
    /// </summary>
    public class GlassValidation
    {
        /// <summary>
        /// 标识
        /// </summary>
        /// <value>The identifier.</value>
        public int id { get; set; }
        /// <summary>
        /// 玻璃标识
        /// </summary>
        /// <value>The cc_glass_id.</value>
        public int cc_glass_id { get; set; }
        /// <summary>
        /// 条件
        /// </summary>
        /// <value>The condition.</value>
        public string condition { get; set; }
        /// <summary>
        /// 提示语
        /// </summary>
        /// <value>The prompt_msg.</value>
        public string prompt_msg { get; set; }
        /// <summary>
        /// 优先级
        /// </summary>
        /// <value>The priority.</value>
        public double priority { get; set; }
        /// <summary>
        /// 是否强制
        /// </summary>
        /// <value>The is_error.</value>
        public bool is_error { get; set; }
    }

}
