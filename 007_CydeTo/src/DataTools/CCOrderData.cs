/*
 * Adds customer, design, cost, position and drawing fields to the order data. They are all plain
 * properties with no logic between them.
 */
using System;

namespace CydeTo.DataTools
{
    public partial class CCOrderData
    {
        public string cc_code { get; set; }
        public int user_id { get; set; }
        public string user_name { get; set; }
        public string designer { get; set; }
        public string buyer { get; set; }
        public string buyer_phone { get; set; }
        public string project_addr { get; set; }
        public string location { get; set; }
        public DateTime? handle_time { get; set; }
        /// <summary>
        /// Not nullable, so an order with no design id reads as 0.
        /// </summary>
        public int cc_customer_design_id { get; set; }
        /// <summary>
        /// Money, area and the separate cost parts are nullable and stored independently. Nothing
        /// here adds the cost parts or the rebate together, or checks them against money.
        /// </summary>
        public double? money { get; set; }
        public double? area { get; set; }
        public double? profile_cost { get; set; }
        public double? glass_cost { get; set; }
        public double? addon_cost { get; set; }
        public double? rebate { get; set; }
        public WinterGardenWindowPosition position { get; set; }
        /// <summary>
        /// Raw drawing bytes are kept next to the url strings below. Nothing here keeps the bytes
        /// and urls in step.
        /// </summary>
        public byte[] emf_data { get; set; }
        public byte[] top_view_data { get; set; }
        public string emf_url { get; set; }
        public string emf_data_url { get; set; }
        public string top_view_url { get; set; }
        public string top_view_url_english { get; set; }
        public string topview_data_url { get; set; }
        public string wall_container_url { get; set; }
        /// <summary>The drawing sent by an agency, as JSON.</summary>
        public string agency_window_design { get; set; }
    }
}
