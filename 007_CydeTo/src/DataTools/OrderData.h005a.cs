using System.Collections.Generic;

namespace CydeTo.DataTools
{
    public partial class OrderData
    {
        public List<OrderAttrData> OrderAttrs { get; set; }
        public double? pay_percent { get; set; }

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
    }
}
