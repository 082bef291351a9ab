using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CydeTo.DataTools
{
    /// <summary>
    /// An order group: the design orders sold together under one group code.
    /// </summary>
    public class CCOrderGroupData
    {
        public int id { get; set; }
        public string group_code { get; set; }
        public List<CCOrderData> CCOrders { get; set; }
    }

    /// <summary>
    /// A customer's order group with its orders, money and buyer.
    /// </summary>
    public partial class FinanceOrderGroup : CCOrderGroupData
    {
        public string GroupCode => group_code;
        public string order_status { get; set; }
        public FinanceOrderGroupType order_type { get; set; }
        public string buyer { get; set; }
        public string buyer_phone { get; set; }
        public string buyer_address { get; set; }
        public string project_addr { get; set; }
        public DateTime? HandleTime { get; set; }
        public double? money_sum { get; set; }
        public double? money_pay { get; set; }
        public double? money_get { get; set; }
        public double? money_left { get; set; }
        public double? pay_percent { get; set; }
        public double? preferential { get; set; }
        public double? discount { get; set; }
        public CustomerData Customer { get; set; }
        public List<OrderData> Orders { get; set; }
        public List<CCOriginalImage> OriginalImages { get; set; }
        public List<OutitemMoneyData> OutitemMoneies { get; set; }
    }

    public enum FinanceOrderGroupType
    {
        连单100 = 1
    }

    /// <summary>
    /// A step of the pending-order workflow: from its status, where a check leads.
    /// </summary>
    public class PendingOrderProcess
    {
        public int id { get; set; }
        public CCOrderStatus Status { get; set; }
        public CCOrderStatus CheckStatus { get; set; }
        public bool Edit_Status { get; set; }

        public CCOrderStatus Flow(CCOrderData.CheckType type)
        {
            return CheckStatus;
        }
    }

    /// <summary>
    /// The workflow steps (api/PendingOrderProcess/GetPendingOrderProcess).
    /// </summary>
    public class PendingOrderProcessHelper : LoaderDataHelper<PendingOrderProcess>
    {
        public static List<PendingOrderProcess> PendingOrderProcesses => Loader.Items;
    }

    /// <summary>
    /// Saves edited workflow steps; OnResultOccurred tells whether the server took them.
    /// </summary>
    public class SyncOrderData
    {
        public event Action<bool> OnResultOccurred;

        public async Task SyncData(List<PendingOrderProcess> processes)
        {
            bool ok;
            try
            {
                await MyHttpClient.PutAsJsonAsync("api/PendingOrderProcess/PutPendingOrderProcess", processes);
                ok = true;
            }
            catch (Exception)
            {
                ok = false;
            }
            OnResultOccurred?.Invoke(ok);
        }
    }
}

namespace CydeTo.DataTools
{
    public partial class FinanceOrderGroup
    {
        public List<OrderAttrData> OrderAttrs { get; set; }

        /// <summary>
        /// The dealers' pending orders waiting in the contract.
        /// </summary>
        public int AgentPendingOrderCount { get; set; }
        public bool is_marked { get; set; }
        public List<PrintLogItem> printLog { get; set; }

        /// <summary>
        /// The contract's print history as the server returned it.
        /// </summary>
        public List<FinanceOrderGroup> foGroup { get; set; }
        public string Note { get; set; }

        /// <summary>
        /// 1 once the note has been edited.
        /// </summary>
        public int notes_edited { get; set; }
        public string status_label { get; set; }

        /// <summary>
        /// The dealer that made the contract; null for the company's own.
        /// </summary>
        public int? customer_id { get; set; }
    }
}

namespace CydeTo.DataTools
{
    public partial class FinanceOrderGroup
    {
        public string brand_name { get; set; }
        public DateTime? due_date { get; set; }
        public bool is_install_upper { get; set; }

        /// <summary>The same time as HandleTime, under the name the editor reads.</summary>
        [Newtonsoft.Json.JsonIgnore]
        public DateTime? handle_time
        {
            get { return HandleTime; }
            set { HandleTime = value; }
        }
    }
}
