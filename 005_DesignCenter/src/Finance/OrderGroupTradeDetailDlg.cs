using System.Collections.Generic;
using CydeTo.DataTools;

namespace DesignCenter.Finance
{
    /// <summary>
    /// What a contract costs, what has been paid of it and what is left.
    /// </summary>
    public class OrderGroupTradeDetailDlg : GridDlg
    {
        public OrderGroupTradeDetailDlg(FinanceOrderGroup group)
            : base("支付详情 " + group.group_code, false, "money_sum:合同金额", "preferential:优惠", "money_get:已收", "money_left:未收", "pay_percent:支付比例")
        {
            gridControl.DataSource = new List<FinanceOrderGroup> { group };
        }
    }
}
