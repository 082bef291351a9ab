/*
 * Lists a contract's orders in a grid, one row per order with count, area, unit money, discount
 * and total money, titled with the contract's code.
 */
using CydeTo.DataTools;

namespace DesignCenter.Finance
{
    /// <summary>
    /// The money of a contract's orders.
    /// </summary>
    public class MainOrderMoneyDlg : GridDlg
    {
        public MainOrderMoneyDlg(FinanceOrderGroup group)
            : base("金额 " + group.group_code, false, "order_code:订单号", "name:名称", "count:数量", "area:面积", "money:单价金额", "discount:折扣", "money_sum:金额")
        {
            gridControl.DataSource = group.Orders;
        }
    }
}
