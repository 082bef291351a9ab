using System.Collections.Generic;

namespace CydeTo.DataTools
{
    public partial class OrderData
    {
        public CustomerData Customer { get; set; }
        public string outitem_so_no { get; set; }
        public string ordercolors { get; set; }
        public OrderTypeNote OrderTypeNote { get; set; }
        public List<OutitemBomItemData> cc_outitem_bom_item { get; set; }
        public List<OutitemAddonData> cc_outitem_addon { get; set; }
        public List<OutitemGlassData> cc_outitem_glass { get; set; }
    }

    public partial class OrderAttrData
    {
        public int? store_id { get; set; }
    }

    public partial class FinanceOrderGroup
    {
        public List<OrderAttrData> FogFormaDatas { get => OrderAttrs; set => OrderAttrs = value; }
    }

    public partial class CCOrderData
    {
        public List<CCOrderConfirmLog> cc_order_confirm_log { get; set; }
    }
}
