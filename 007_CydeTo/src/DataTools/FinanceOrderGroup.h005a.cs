using System;
using System.Collections.Generic;

namespace CydeTo.DataTools
{
    public partial class FinanceOrderGroup
    {
        public double? area { get; set; }
        public double? cost { get; set; }
        public DateTime? create_time { get; set; }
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
    }
}
