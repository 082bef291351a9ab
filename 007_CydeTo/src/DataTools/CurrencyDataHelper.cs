/*
 * Fetches the currency list from the server's currency API, keeps it in CurrencyDatas as a cache,
 * and reports the outcome through events rather than return values or thrown exceptions. LoadData
 * reuses the cached list unless forced; otherwise it downloads and deserializes a fresh list.
 * Handlers should be attached before calling LoadData.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace CydeTo.DataTools
{
    public class CurrencyDataHelper
    {
        /// <summary>
        /// 装载数据成功后被调用。
        /// </summary>
        public event Action OnLoadDataCompleted;
        /// <summary>
        /// 发生错误时被调用。
        /// </summary>
        public event Action<Exception> OnErrorOccurred;

        /// <summary>
        /// 获得或设置币种数据集合。
        /// </summary>
        public List<CurrencyData> CurrencyDatas { get; set; }

        /// <summary>
        /// 装框币种数据，数据装载完成后会触发 OnLoadDataCompleted 事件，装框失败会激发 OnErrorOccurred 事件。
        /// </summary>
        /// <param name="forceLoad">表示强制性从服务器装载数据，忽略缓存。</param>
        public async Task LoadData(bool forceLoad = false)
        {
            try
            {
                // A null list means nothing has loaded yet; forceLoad bypasses the cache and
                // replaces the list.
                if (CurrencyDatas != null && !forceLoad)
                {
                    InvokeLoadDataComplated();
                    return;
                }

                using (var httpClient = MyHttpClient.GetHttpClient())
                {

                    HttpResponseMessage response = await httpClient.GetAsync("api/Currency/Getcc_currency");
                    // A non-success status throws here, so CurrencyDatas keeps its earlier value
                    // and the catch reports the error.
                    response.EnsureSuccessStatusCode();
                    CurrencyDatas = await response.Content.ReadAsAsync<List<CurrencyData>>();
                    InvokeLoadDataComplated();
                }
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so callers learn of failure only through
                // OnErrorOccurred.
                InvokeErrorOccurred(ex);
            }
        }

        #region 触发事件的方法

        private void InvokeLoadDataComplated()
        {
            // Raising an event with no subscribers would throw NullReferenceException, so it is
            // skipped.
            if (OnLoadDataCompleted == null)
                return;
            OnLoadDataCompleted();
        }

        private void InvokeErrorOccurred(Exception ex)
        {
            if (OnErrorOccurred == null)
                return;
            OnErrorOccurred(ex);
        }
        #endregion
    }
}
