/*
 * Fetches a customer's per-script money records over HTTP and caches them in a static list that
 * every instance shares. LoadData skips the request when the cache is filled and forceLoad is
 * false. Otherwise it fetches the data, stores it and raises OnLoadDataCompleted. Any failure goes
 * to OnErrorOccurred instead of being thrown.
 */
using CydeTo.Utils;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
namespace CydeTo.DataTools
{
    public class ScriptMoneyEnduserDataHelper
    {
        private Action _onLoadDataCompleted;
        public event Action OnLoadDataCompleted
        {
            add { _onLoadDataCompleted += value; }
            remove { _onLoadDataCompleted -= value; }
        }

        private Action<Exception> _onErrorOccurred;
        public event Action<Exception> OnErrorOccurred
        {
            add { _onErrorOccurred += value; }
            remove { _onErrorOccurred -= value; }
        }

        public async Task LoadData(int? scriptId, int customerId, bool forceLoad = false)
        {
            // The cache is not keyed by scriptId or customerId, so a later call with other ids
            // still reports completion on the earlier result unless forceLoad is true.
            if (StripMoneyEnduser != null && !forceLoad)
            {
                if (_onLoadDataCompleted != null)
                    _onLoadDataCompleted();
                return;
            }

            try
            {
                using (var httpClient = MyHttpClient.GetHttpClient(""))
                {
                    // A null scriptId formats as an empty segment: customerId 5 gives
                    // api/consumer/script//money/by/5.
                    var uri = string.Format("api/consumer/script/{0}/money/by/{1}", scriptId, customerId);
                    var httpResponseMessage = await httpClient.GetAsync(uri);
                    httpResponseMessage.EnsureSuccessStatusCode();
                    var vs = await httpResponseMessage.Content.ReadAsAsync<List<ScriptMoneyEnduserData>>();
                    StripMoneyEnduser = vs;
                    // An exception thrown by a completion handler here is caught below and
                    // reported through OnErrorOccurred.
                    if (_onLoadDataCompleted != null)
                        _onLoadDataCompleted();
                }
            }
            catch (Exception ex)
            {
                if (_onErrorOccurred != null)
                    _onErrorOccurred(ex);
            }
        }

        public static List<ScriptMoneyEnduserData> StripMoneyEnduser { get; set; }

    }
}
