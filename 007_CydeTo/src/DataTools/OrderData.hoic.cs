using System;
using System.Collections.Generic;

namespace CydeTo.DataTools
{
    public partial class OrderData
    {
        public int script_id { get; set; }
        public int customer_id { get; set; }
        public string buyer { get; set; }
        public string buyer_phone { get; set; }
        public string buyer_address { get; set; }
        public string brand_name { get; set; }
        public DateTime? HandleTime { get; set; }
    }

    public partial class CCOrderData
    {
        public int? script_id { get; set; }
        public string note { get; set; }
        public double? width { get; set; }
        public double? height { get; set; }
        public int? count { get; set; }
        public List<OrderAttrData> OrderAttrs { get; set; }
    }
}
