/*
 * Works the same way as the mark type helper, but caches order mark records from the CCWhAddon
 * endpoint in a static list.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace CydeTo.DataTools
{
    #region DataHelper
    /// <summary>
    /// 数据帮助类
    /// </summary>
    public class OrderMarkDataHelper
    {
        public event Action OnLoadDataCompleted;
        public event Action<Exception> OnErrorOccurred;

        /// <summary>
        /// Static cache shared across instances; null until the first successful load.
        /// </summary>
        public static List<OrderMarkData> OrderMarkDatas { get; set; }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="forceLoad"></param>
        /// <returns></returns>
        public async Task LoadData(bool forceLoad = false)
        {
            // Returns the cached list through the completed event unless forceLoad is true.
            if (OrderMarkDatas != null && !forceLoad)
            {
                if (OnLoadDataCompleted != null) OnLoadDataCompleted();
                return;
            }

            try
            {
                using (var httpClient = MyHttpClient.GetHttpClient())
                {
                    // Order mark data is read from the warehouse addon endpoint.
                    var httpResponseMessage = await httpClient.GetAsync("api/CCWhAddon/Getcc_wh_addon");
                    httpResponseMessage.EnsureSuccessStatusCode();
                    var orderMarkDatas = await httpResponseMessage.Content.ReadAsAsync<List<OrderMarkData>>();

                    OrderMarkDataHelper.OrderMarkDatas = orderMarkDatas;

                    if (OnLoadDataCompleted != null) OnLoadDataCompleted();
                }
            }
            catch (Exception ex)
            {
                // Failures are reported only through this event; the task still completes
                // normally.
                if (OnErrorOccurred != null) OnErrorOccurred(ex);
            }
        }
    }
    #endregion
}
