/*
 * Defines the warehouse hardware stock record, a per-warehouse summary row, and a helper that
 * loads every stock record from the server into a static cache. The helper works like the
 * warehouse loader. It returns at once with a completion event when a list is cached and forceLoad
 * is false. Otherwise it issues a GET, checks the status, deserializes the list, stores it and
 * raises completion. Any exception is passed to OnErrorOccurred instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace CydeTo.DataTools
{
    public class CcWhAddonData
    {
        public int id { get; set; }
        public int? cc_addon_id { get; set; }
        public int? warehouse_id { get; set; }
        public string name { get; set; }
        public string bom_code { get; set; }
        public string color { get; set; }
        public string color_code { get; set; }
        public string unit { get; set; }
        public string origin { get; set; }
        public decimal? freeze_inventory { get; set; }
        public decimal? cost_price { get; set; }
        public decimal? sale_price { get; set; }
        public decimal? wholesale_price { get; set; }
        public decimal? retail_price { get; set; }
        public decimal? client_price { get; set; }
        public decimal? inventory { get; set; }
        public decimal? warning_inventory { get; set; }
        public decimal? max_inventory { get; set; }
        public decimal? min_inventory { get; set; }
        /// <summary>
        /// Unlike the other dates in this record, this one is not nullable, so a null from the
        /// server cannot be held here.
        /// </summary>
        public System.DateTime check_inventory_time { get; set; }
        public int purchase_quantity { get; set; }
        /// <summary>
        /// The barcode is held as raw bytes, while the warehouse record keeps its barcode as a
        /// string.
        /// </summary>
        public byte[] barcode { get; set; }
        public DateTime? update_time { get; set; }
        public DateTime? inOut_time { get; set; }
        public int? check { get; set; }
        /// <summary>
        /// 是否BOM组件0.非1.是
        /// </summary>
        public int? is_component { get; set; }
        public string note { get; set; }
        public string photo_url { get; set; }
        public decimal? adinventory { get; set; }
    }

        /// <summary>
        /// Per-warehouse summary row with the warehouse id and name, a warning count, the handler,
        /// the last update time, a note and totals for inventory and money.
        /// </summary>
        public class WhAddonDatasourceData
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

    public class CcWhAddonDataHelper
    {
        /// <summary>
        /// This cache is static, so every instance of the helper reads and overwrites the same
        /// list.
        /// </summary>
        public static List<CcWhAddonData> CcWhAddonDatas
        {
            get;
            set;
        }

        /// <summary>
        /// 加载仓库五金数据
        /// </summary>
        /// <param name="forceLoad">是否强制从服务器取数据</param>
        public async Task LoadData(bool forceLoad = false)
        {
            if (CcWhAddonDatas != null && !forceLoad)
            {
                // Completion is raised even when no request is made, so subscribers must be
                // attached before calling.
                this.OnLoadDataCompleted?.Invoke();
                return;
            }
            try
            {
                using (var client = MyHttpClient.GetHttpClient(""))
                {
                    HttpResponseMessage response = await client.GetAsync("api/CCWhAddon/Getcc_wh_addon");
                    response.EnsureSuccessStatusCode();

                    List<CcWhAddonData> info = await response.Content.ReadAsAsync<List<CcWhAddonData>>();
                    // The stored list is replaced only after a successful response; on failure the
                    // old list stays.
                    CcWhAddonDatas = info;
                    this.OnLoadDataCompleted?.Invoke();
                }
            }
            catch (Exception ex)
            {
                // Failures, including a non-success status raised by EnsureSuccessStatusCode, end
                // up here and are not rethrown.
                this.OnErrorOccurred?.Invoke(ex);
            }
        }

        public event Action OnLoadDataCompleted;
        public event Action<Exception> OnErrorOccurred; 
    }
}
