using System.Collections.Generic;

namespace CydeTo.DataTools
{
    public partial class OrderData
    {
        /// <summary>
        /// The id of the contract the order belongs to.
        /// </summary>
        public int fid { get; set; }
        public int pending_flag { get; set; }
        public int plated { get; set; }
        public string plate_color { get; set; }
        public string assign_to { get; set; }
        public string check_status { get; set; }
        public string order_style { get; set; } = "";
        public string mark_name { get; set; }
        public bool isSelected { get; set; }
        public List<OutitemBomData> cc_outitem_bom { get; set; }

        /// <summary>
        /// The kind of product: "M" a door, "C" a window.
        /// </summary>
        public string script_type { get; set; }

        /// <summary>
        /// The fields a finance edit changed.
        /// </summary>
        public List<string> ModifiedFieldList { get; set; }

        // The order's detail lines of each kind, each a line's fields by name.
        public List<Dictionary<string, object>> cc_order_board { get; set; } = new List<Dictionary<string, object>>();
        public List<Dictionary<string, object>> cc_order_film { get; set; } = new List<Dictionary<string, object>>();
        public List<Dictionary<string, object>> cc_order_veneer { get; set; } = new List<Dictionary<string, object>>();
        public List<Dictionary<string, object>> cc_outitem_board { get; set; } = new List<Dictionary<string, object>>();
        public List<Dictionary<string, object>> cc_outitem_painting_bom { get; set; } = new List<Dictionary<string, object>>();
        public List<Dictionary<string, object>> cc_outitem_veneer_bom { get; set; } = new List<Dictionary<string, object>>();
        public List<Dictionary<string, object>> cc_order_hardware { get; set; } = new List<Dictionary<string, object>>();
        public List<Dictionary<string, object>> cc_replenish_hardware { get; set; } = new List<Dictionary<string, object>>();
        public List<Dictionary<string, object>> cc_order_package_fee { get; set; } = new List<Dictionary<string, object>>();

        public List<OutitemMoneyData> outitem_money { get; set; }
        public List<OutitemMoneyEndUserData> outitem_money_enduser { get; set; }
        public List<OutitemCostData> outitem_cost { get; set; }

        /// <summary>
        /// 1 while the order is locked against changes.
        /// </summary>
        public int? lock_order { get; set; }
    }

    public partial class CCOrderData
    {
        /// <summary>
        /// The kind of product: "M" a door, "C" a window.
        /// </summary>
        public string script_type { get; set; }

        public List<OutitemMoneyData> OutitemMoneys { get; set; }
        public List<OutitemMoneyEndUserData> OutitemEndUserMoneys { get; set; }
        public List<OutitemCostData> OutitemCosts { get; set; }
        public double? money_sum { get; set; }
        public double? discount { get; set; }
        public string discount_note { get; set; }

        /// <summary>
        /// How the order's costs were made: 0 by the system, 1 by hand.
        /// </summary>
        public int cost_type { get; set; }
    }
}
