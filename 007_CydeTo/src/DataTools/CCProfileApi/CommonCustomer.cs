/*
 * Customer subscription record: optional register and product ids, a version code, an optional
 * validity time, annual fee, scale, level and a note.
 */
using System;

namespace CydeTo.DataTools.CCProfileApi
{
    public class CommonCustomer
    {
        

        public int id { get; set; }
        
        public int? register_id { get; set; }

        public int? cc_product_id { get; set; }

        public string version_code { get; set; }

        public DateTime? valid_time { get; set; }

        public double annual_fee { get; set; }

        public int scale { get; set; }

        public int level { get; set; }

        public string note { get; set; }

    }
}
