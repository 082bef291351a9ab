using System;
using System.Collections.Generic;

namespace CydeTo.DataTools
{
    /// <summary>
    /// Orders has no initializer, so it is null until it is assigned and callers must check it
    /// before iterating. product_status and cut_status are plain ints, and no values are defined
    /// for them here.
    /// </summary>
    public class CCProductSchedule
    {
        /// <summary>
        /// 标识
        /// </summary>
        /// <value>The identifier.</value>
        public int id { get; set; }
        
        /// <summary>
        /// 计划时间
        /// </summary>
        /// <value><see cref="DateTime"/>.</value>
        public DateTime plan_time { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        /// <value><see cref="DateTime"/>.</value>
        public DateTime create_time { get; set; }

        /// <summary>
        /// 编码
        /// </summary>
        /// <value><see cref="string"/>.</value>
        public string plan_code { get; set; }

        /// <summary>
        /// 注解
        /// </summary>
        /// <value><see cref="string"/>.</value>
        public string note { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        /// <value>The product_status.</value>
        public int product_status { get; set; }

        /// <summary>
        /// 裁切状态
        /// </summary>
        /// <value>The cut_status.</value>
        public int cut_status { get; set; }
        /// <summary>
        /// 生产计划关联的订单
        /// </summary>
        /// <value>The orders.</value>
        public List<OrderData> Orders { get; set; }
    }
}
