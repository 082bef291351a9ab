using System;
using System.Collections.Generic;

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
