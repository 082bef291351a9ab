/*
 * Describes a glass stock item and a per-warehouse summary shape, and loads glass items into a
 * static list shared by every helper instance. The load follows the same cache-or-fetch flow as
 * the other data helpers. An existing list satisfies the call unless forced, a fetched list
 * replaces it wholesale, and both success and failure are signalled only through events.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;

namespace CydeTo.DataTools
{
    public class CcWhGlassData
    {
        public string warehouse_name { get; set; }
        public int id { get; set; }
        public int? cc_glass_id { get; set; }
        public int? warehouse_id { get; set; }

        public string name { get; set; }
        public string spec { get; set; }
        public string code { get; set; }
        public string bom_code { get; set; }
        public string color { get; set; }
        public string color_code { get; set; } 

        public decimal? length { get; set; }
        public decimal? width { get; set; }
        public decimal? thick { get; set; }
        public string origin { get; set; }

        public string flower { get; set; }
        public string unit { get; set; }
        public decimal? freeze_inventory { get; set; }
        public decimal? cost_price { get; set; }
        public decimal? sale_price { get; set; }

        public decimal? inventory { get;set; }
        public decimal? warning_inventory { get; set; }
        public decimal? max_inventory { get; set; }
        public decimal? min_inventory { get; set; }
        /// <summary>
        /// Unlike the other dates this one is not nullable. A JSON null here makes deserialization
        /// throw, which LoadData catches and reports, while an absent key leaves DateTime.MinValue.
        /// </summary>
        public DateTime check_inventory_time { get; set; }
        
        /// <summary>
        /// Newtonsoft reads a byte array from a base64 string in the JSON.
        /// </summary>
        public byte[] barcode { get; set; }
        public DateTime? update_time { get; set; }
        public DateTime? inOut_time { get; set; }
        public DateTime? create_time { get; set; }
        public int? check { get; set; }
        public string note { get; set; }
        public double? density { get; set; }
        public decimal? adinventory { get; set; }

    }

    /// <summary>
    /// A summary row keyed by warehouse_id. Every field is nullable, so partial rows deserialize
    /// with nulls.
    /// </summary>
    public class WhGlassDatasourceData
    {
        public int? warehouse_id { get; set; }
        public string warehousename { get; set; }
        public int? warningcount { get; set; }
        public string handler { get; set; }
        public DateTime? lastupdateTime { get; set; }
        public string note { get; set; }
        public decimal? inventory { get; set; }
        public decimal? totalmoney { get; set; }
    }

    public class CcWhGlassDataHelper
    {
        public static List<CcWhGlassData> CcWhGlassDatas { get; set; }

        public event Action OnLoadDataCompleted;
        public event Action<Exception> OnErrorOccurred;

        public async Task LoadData(bool forceLoad = false)
        {
            if (CcWhGlassDatas != null && !forceLoad)
            {
                OnLoadDataCompleted?.Invoke();
                return;
            }
            try
            {
                using (HttpClient client = MyHttpClient.GetHttpClient())
                {
                    // The response must be a JSON array that maps onto CcWhGlassData. A
                    // non-success status throws at the next line and goes to the error event.
                    var response = await client.GetAsync("api/CCWhGlass/Getcc_wh_bar");
                    response.EnsureSuccessStatusCode();

                    var data = await response.Content.ReadAsAsync<List<CcWhGlassData>>();
                    CcWhGlassDatas = data;
                    OnLoadDataCompleted?.Invoke();
                }

            }
            catch (Exception e)
            {
                OnErrorOccurred?.Invoke(e);
            }
        }


    }
}
