using CydeTo.DataTools;

namespace DesignCenter.Design
{
    /// <summary>
    /// What the editor posts to save an order: the order panel's data and the order's lists
    /// (api/OrderGroup/PostFullOrder, PutFullOrder).
    /// </summary>
    public class OrderFullData
    {
        public Canvas.UiTools.OrderInfoControlData OrderInfo { get; set; }
        public OrderOutitemMapper OrderMapper { get; set; }
    }
}
