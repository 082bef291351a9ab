/*
 * Lists the given orders in a grid with four columns: order code, product name, cc_code and
 * status.
 */
using System.Collections.Generic;
using CydeTo.DataTools;

namespace DesignCenter.Design
{
    /// <summary>
    /// The sub-orders of the orders chosen.
    /// </summary>
    public class SubOrderDlg : Finance.GridDlg
    {
        public SubOrderDlg(List<CCOrderData> orders)
            : base("子单", false, "order_code:订单号", "product_name:名称", "cc_code:窗号", "status:状态")
        {
            // The caller's list is bound directly, not copied.
            gridControl.DataSource = orders;
        }
    }
}
