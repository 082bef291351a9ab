/*
 * Shows one insurance record of a contract in a grid with its contract code, policy number,
 * premium and the period it runs.
 */
using System.Collections.Generic;
using CydeTo.DataTools;

namespace DesignCenter.Finance
{
    /// <summary>
    /// The insurance a contract has.
    /// </summary>
    public class PaidInsuranceDlg : GridDlg
    {
        public PaidInsuranceDlg(InsuranceUsageData insurance)
            : base("保险", false, "fog_code:合同号", "insurance_no:保单号", "money:保费", "start_time:开始", "end_time:结束")
        {
            // The single record is wrapped in a one-item list so the grid has a list to bind to.
            gridControl.DataSource = new List<InsuranceUsageData> { insurance };
        }
    }
}
