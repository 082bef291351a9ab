/*
 * Two product sources, 0 stock items and 1 ordered items, with Description labels.
 */
using System.ComponentModel;

namespace CydeTo.DataTools {
    public enum GlassProductType {
        [Description("库存成品")]
        StoreProduct = 0,

        [Description("订货成品")]
        OrderProduct = 1
    }
}
