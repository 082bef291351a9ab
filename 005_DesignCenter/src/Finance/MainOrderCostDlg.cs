using CydeTo.DataTools;

namespace DesignCenter.Finance
{
    /// <summary>
    /// The estimated cost of a contract's orders.
    /// </summary>
    public class MainOrderCostDlg : GridDlg
    {
        public MainOrderCostDlg(FinanceOrderGroup group)
            : base("预估成本 " + group.group_code, false, "order_code:订单号", "name:名称", "area:面积", "cost:成本", "money_sum:金额")
        {
            gridControl.DataSource = group.Orders;
        }
    }
}
