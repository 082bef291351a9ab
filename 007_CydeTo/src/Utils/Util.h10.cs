using System.Collections.Generic;
using System.Linq;
using CydeTo.DataTools;

namespace CydeTo.Utils
{
    public static partial class Util
    {
        /// <summary>
        /// Gives each order the attributes of its id.
        /// </summary>
        public static void FillOrderAttr(List<OrderData> orders, List<OrderAttrData> attrs)
        {
            orders.ForEach(o => o.OrderAttrs = (attrs ?? new List<OrderAttrData>()).Where(a => a.order_id == o.id).ToList());
        }
    }
}
