/*
 * Declares two warehouse movement record shapes for JSON binding and holds no logic.
 * CcWhReocrdsData adds warehouse_id, warehouse_name, op_typename, color_code and length, while
 * WhReocrdsData carries color instead. The two classes also type is_auto differently.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;

namespace CydeTo.DataTools
{
    public class CcWhReocrdsData
    {
        public int id { get; set; }
        public int? bom_id { get; set; }
        public string bom_name { get; set;}
        public string bom_code { get; set; }
        public int? supplier_id { get; set; }
        public int? warehouse_id { get; set; }
        public string warehouse_name { get; set; }
        public string wh_which { get; set; }
        public string out_method { get; set; }
        public string op_type { get; set; }
        public string op_typename { get; set; }
        public int? record_group_id { get; set; }
        public int? order_id { get; set; }
        public int? sell_id { get; set; }
        /// <summary>
        /// Quantities and amounts are nullable decimals, so values absent from the data stay null
        /// rather than zero, and arithmetic on them yields null.
        /// </summary>
        public decimal? total { get; set; }
        public decimal? quantity { get; set; }
        public decimal? price { get; set; }
        public decimal? weight { get; set; }
        public string note {get;set;}
        public decimal? prev_inventory { get; set; }
        public decimal? result_inventory { get; set; }
        public string handler { get; set; }
        /// <summary>
        /// This is a non-nullable int, so a missing key yields 0, but a JSON null fails
        /// deserialization of the whole payload.
        /// </summary>
        public int is_auto { get; set; }
        public DateTime? create_time { get;  set; }
        public string opt_type { get; set; }
        public decimal? gross { get; set; }
        public string type { get; set; }
        public double? freight { get; set; }
        public string color_code { get; set; }
        public decimal? length { get; set; }
    }

    public class WhReocrdsData
    {
        public int id { get; set; }
        public int? bom_id { get; set; }
        public int? supplier_id { get; set; }
        public string wh_which { get; set; }
        public string out_method { get; set; }
        public string op_type { get; set; }
        public int? record_group_id { get; set; }
        public int? order_id { get; set; }
        public int? sell_id { get; set; }
        public decimal? total { get; set; }
        public decimal? quantity { get; set; }
        public decimal? price { get; set; }
        public decimal? weight { get; set; }
        public string note { get; set; }
        public decimal? prev_inventory { get; set; }
        public decimal? result_inventory { get; set; }
        public string handler { get; set; }
        /// <summary>
        /// This is a nullable signed byte: null is allowed, and only values from -128 to 127 fit,
        /// so a larger number cannot be read into it.
        /// </summary>
        public sbyte? is_auto { get; set; }
        public DateTime? create_time { get; set; }
        public string opt_type { get; set; }
        public decimal? gross { get; set; }
        public string type { get; set; }
        /// <summary>
        /// freight is a double here, as in the other class, unlike the decimal amounts beside it.
        /// </summary>
        public double? freight { get; set; }
        public string bom_code { get; set; }
        public string bom_name { get; set; }
        public string color { get; set; }
    }

}
