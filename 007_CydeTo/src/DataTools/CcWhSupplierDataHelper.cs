/*
 * Defines the supplier record shape and a loader that fills a shared static list of suppliers from
 * the server. LoadData skips the request when the list already exists and forceLoad is false, but
 * still raises completion. Otherwise it downloads the data, replaces the list and then raises
 * completion, sending any failure to the error event instead of throwing.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;

namespace CydeTo.DataTools
{
    public class CcWhSupplierData
    {
        public int id { get; set; }
        public string name { get; set; }
        public string contact { get; set; }
        public string phone { get; set; }
        public string telephone { get; set; }
        public string fax { get; set; }
        /// <summary>
        /// This field is nullable, so a missing or null delivery day deserializes to null rather
        /// than zero.
        /// </summary>
        public decimal? delivery_day { get; set; }
        public string address { get; set; }
        public string email { get; set; }
        public string qq { get; set; }
        public string website { get; set; }
        public string note { get; set; }
        public string project { get; set; }
        public string category { get; set; }
        public double? money { get; set; }
    }

    public class CcWhSupplierDataHelper
    {
        public static List<CcWhSupplierData> CcWhSupplierDatas { get; set; }

        public event Action OnLoadDataCompleted;
        public event Action<Exception> OnErrorOccurred;

        public async Task LoadData(bool forceLoad = false)
        {

            if (CcWhSupplierDatas != null && !forceLoad)
            {
                OnLoadDataCompleted?.Invoke();
                return;
            }
            try
            {
                using (HttpClient client = MyHttpClient.GetHttpClient())
                {
                    var response = await client.GetAsync("api/CCWhSupplier/GetWhSupplier");
                    response.EnsureSuccessStatusCode();

                    var data = await response.Content.ReadAsAsync<List<CcWhSupplierData>>();
                    CcWhSupplierDatas = data;
                    // This call is inside the try, so if a completion handler throws, the
                    // exception is reported through OnErrorOccurred even though the list was
                    // already replaced.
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
