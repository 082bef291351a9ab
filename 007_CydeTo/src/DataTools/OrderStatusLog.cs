using System;

namespace CydeTo.DataTools
{
    /// <summary>
    /// One change of an order's review status: the OrderStatus name, who made it and when.
    /// </summary>
    public class OrderStatusLog
    {
        public string status { get; set; }
        public string UserName { get; set; }
        public DateTime? create_time { get; set; }
    }
}
