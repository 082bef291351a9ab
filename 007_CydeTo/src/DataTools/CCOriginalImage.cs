using System;

namespace CydeTo.DataTools
{
    /// <summary>
    /// 原始图片
    /// </summary>
    public class CCOriginalImage
    {
        /// <summary>
        /// 标识
        /// </summary>
        /// <value>The identifier.</value>
        public int id { get; set; }

        /// <summary>
        /// 客户订单标识
        /// </summary>
        /// <value>The cc_customer_order_id.</value>
        public int cc_customer_order_id { get; set; }

        /// <summary>
        /// 记录财务集团
        /// </summary>
        /// <value>The identifier.</value>
        public int finance_group_id { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        /// <value>The image_url.</value>
        public string image_url { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        /// <value><see cref="DateTime"/>.</value>
        public System.DateTime create_time { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        /// <value><see cref="string"/>.</value>
        public string create_by { get; set; }
    }
}
