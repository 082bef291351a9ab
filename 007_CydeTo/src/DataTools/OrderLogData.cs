using System;
using System.Collections.Generic;
using System.ComponentModel;
using CydeTo.Extensions;

namespace CydeTo.DataTools
{
    /// <summary>
    /// A status change of a design order (api/CCOrder/GetStatusLogByCcOrderId).
    /// </summary>
    public class StatusLog
    {
        public int id { get; set; }
        public int order_id { get; set; }
        public CCOrderStatus status { get; set; }
        public string note { get; set; }
        public string UserName { get; set; }
        public DateTime? create_time { get; set; }

        /// <summary>
        /// The status the order moved to, in words.
        /// </summary>
        public string GetActionName()
        {
            return status.GetDescription();
        }
    }

    /// <summary>
    /// The order operations a log records; each Description is the log's note.
    /// </summary>
    public enum OrderOpretion
    {
        [Description("修改订单")] OrderUpdateMapper = 0
    }

    /// <summary>
    /// The order operations whose log has no detail to show.
    /// </summary>
    public enum OrderOpretionWithoutDetail
    {
    }

    /// <summary>
    /// Where a dealer's order stands with the factory.
    /// </summary>
    public enum AgentOrderStatus
    {
        [Description("无")] 无 = 0,
        [Description("待处理")] Pending = 1,
        [Description("已保存")] 已保存 = 2,
        [Description("已生成")] 已生成 = 3
    }

    /// <summary>
    /// Where a design order came from.
    /// </summary>
    public enum CCOrderSource
    {
        [Description("设计")] Design = 0,
        [Description("估价")] 估价 = 1,
        [Description("订单")] 订单 = 2,
        [Description("本软件")] FromCC2020 = 3
    }

    /// <summary>
    /// The kind of the program the company runs.
    /// </summary>
    public enum CCVersionType
    {
        code_sketch = 0
    }

    /// <summary>
    /// The prices of an order, at the customer's and at the end user's prices.
    /// </summary>
    public partial class OrderMoneyMapper
    {
        public List<OutitemMoneyData> Moneys { get; set; }
        public List<OutitemMoneyEndUserData> MoneysEndUser { get; set; }
    }

    /// <summary>
    /// A price line of a design template.
    /// </summary>
    public class DesignMoneyData
    {
        public int id { get; set; }
        public int? design_id { get; set; }
        public string name { get; set; }
        public double price { get; set; }
        public double quantity { get; set; }
        public double discount { get; set; }
        public double money { get; set; }
        public string tip { get; set; }
        public bool is_auto { get; set; }
    }

    /// <summary>
    /// The smallest area a script bills over a range of areas.
    /// </summary>
    public class CCScriptAreaData
    {
        public int id { get; set; }
        public string name { get; set; }
        public string range { get; set; }
        public double min_area { get; set; }
    }

    /// <summary>
    /// A photo attached to an order.
    /// </summary>
    public class OrderAnnexPhoto
    {
        public int id { get; set; }
        public string file_url { get; set; }
        public string thumb_url { get; set; }
    }
}
