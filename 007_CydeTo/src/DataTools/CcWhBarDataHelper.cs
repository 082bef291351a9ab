/*
 * Fetches bar records from the server and keeps them in a static list that all helper instances
 * share, so later loads reuse it unless forced. Results reach callers only through the two events,
 * and the returned task completes normally even when the request fails.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;

namespace CydeTo.DataTools
{
    public class CcWhBarDataHelper
    {
        public static List<CcWhBarData> CcWareHouseBarDatas { get; set; }

        public event Action OnLoadDataCompleted;
        public event Action<Exception> OnErrorOccurred;

        public async Task LoadData(bool forceLoad = false)
        {
            if (CcWareHouseBarDatas != null && !forceLoad)
            {
                OnLoadDataCompleted?.Invoke();
                return;
            }
            try
            {
                using(HttpClient client = MyHttpClient.GetHttpClient())
                {
                    var response = await client.GetAsync("api/CCWhBar/Getcc_wh_bar");
                    response.EnsureSuccessStatusCode();
                    
                    var data =await response.Content.ReadAsAsync<List<CcWhBarData>>();
                    CcWareHouseBarDatas = data;
                    OnLoadDataCompleted?.Invoke();
                }
                
            }
            catch (Exception e)
            {
                // The list keeps its earlier value here, and if nothing subscribes to the error
                // event the error is dropped.
                OnErrorOccurred?.Invoke(e);
            }
        }


    }
}
