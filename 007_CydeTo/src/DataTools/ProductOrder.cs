/*
 * Defines one product order record and a helper that fetches the current customer's orders from
 * the web API. LoadCurrentOrder puts the logged-in user's customer id into the request path,
 * awaits the GET and reads the body as a list of orders.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;

namespace CydeTo.DataTools
{
    public class ProductOrder
    {
        #region property
        public int id { get; set; }
        public int customer_id { get; set; }
        public int product_id { get; set; }
        public string product_name { get; set; }   
        public double amount { get; set; }
        public int count { get; set; }
        public string remark { get; set; }
        public string buyer { get; set; }
        public DateTime create_time { get; set; }
        #endregion
    }

    public class ProductOrderHelper
    {
        public event Action OnLoadDataCompleted;
        public event Action<Exception> OnErrorOccurred;


        public static List<ProductOrder> ProductOrders { get; set; }

        public static async Task<List<ProductOrder>> LoadCurrentOrder()
        {
            try
            {
                using (var httpClient = MyHttpClient.GetHttpClient(""))
                {
                    // Program.CurrentUserEntity must be set before this call; otherwise the
                    // exception is caught and null is returned.
                    var httpRequest = string.Format("api/CCProductOrder/Getcc_product_order_bycid/{0}", Program.CurrentUserEntity.User.customer_id);

                    var httpresponse = await httpClient.GetAsync(httpRequest);
                    // A non-success status throws here, which sends control to the catch block.
                    httpresponse.EnsureSuccessStatusCode();

                    var ccProdOrders = await httpresponse.Content.ReadAsAsync<List<ProductOrder>>();
                    return ccProdOrders;
                }

            }
            catch (Exception ex)
            {
            }
            // Reached only after an exception was caught, so callers must handle a null list.
            return null;
        }
    }
}
