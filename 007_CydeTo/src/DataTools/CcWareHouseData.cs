using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace CydeTo.DataTools
{
    /// <summary>
    /// Warehouse record as returned by the server, with id, name, note, type, barcode and wh_type
    /// as plain strings.
    /// </summary>
    public class CcWareHouseData
    {
        public int id { get; set; }
        public string name { get; set; }
        public string note { get; set; }
        public string type { get; set; }
        public string barcode { get; set; }
        public string wh_type { get; set; }
    }

    /// <summary>
    /// Fetches the warehouse list from the server and caches it in a static property shared by
    /// every helper instance. LoadData skips the request when a list is already cached, unless
    /// forceLoad is set. Results come back through events, not return values: OnLoadDataCompleted
    /// on both the cached and the fetched path, and OnErrorOccurred with the exception on failure.
    /// </summary>
    public class CcWareHouseDataHelper
    {
        public static List<CcWareHouseData> CcWareHouseDatas
        {
            get;
            set;
        }

        /// <summary>
        /// 加载仓库数据
        /// </summary>
        /// <param name="forceLoad">是否强制从服务器取数据</param>
        public async Task LoadData(bool forceLoad = false)
        {
            if (CcWareHouseDatas != null && !forceLoad)
            {
                // Completion fires here without awaiting anything, so handlers must be attached
                // before LoadData is called.
                this.OnLoadDataCompleted?.Invoke();
                return;
            }
            try
            {
                using (var client = MyHttpClient.GetHttpClient(""))
                {
                    HttpResponseMessage response = await client.GetAsync("api/CCWareHouse/Getcc_warehouse");
                    response.EnsureSuccessStatusCode();

                    List<CcWareHouseData> info = await response.Content.ReadAsAsync<List<CcWareHouseData>>();
                    // The cache is replaced only after a successful status and read, so a failed
                    // reload leaves the previous list in place.
                    CcWareHouseDatas = info;
                    this.OnLoadDataCompleted?.Invoke();
                }
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so a caller that has not subscribed to
                // OnErrorOccurred never learns of the failure.
                this.OnErrorOccurred?.Invoke(ex);
            }
        }

        public event Action OnLoadDataCompleted;
        public event Action<Exception> OnErrorOccurred; 
    }
}
