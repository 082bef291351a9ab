/*
 * Defines one account flow record and a helper that fetches the current customer's records from
 * the web API. LoadCurrentFlows puts the logged-in user's customer id into the request path,
 * awaits the GET and reads the body as a list of records. Any exception on that path is caught,
 * and the caller gets null instead.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;

namespace CydeTo.DataTools
{
    public class CCCustomerAccountFlowLog
    {
       #region 属性
       public int id { get; set; }
       public int account_id { get; set; }
       public string transaction_no { get; set; }
       public int? cc_order_id { get; set; }
       public Int16 type { get; set; }
       public double? amount { get; set; }
       public int? count { get; set; }
       public string remark { get; set; }
       public string create_by { get; set; }
       public DateTime create_time { get; set; }
       #endregion
    }

    public class CCCustomerAccountFlowLogHelper
    {
        public event Action OnLoadDataCompleted;
        public event Action<Exception> OnErrorOccurred;


        public static List<CCCustomerAccountFlowLog> CCCustomerAccountFlowLogs { get; set; }

        public static async Task<List<CCCustomerAccountFlowLog>> LoadCurrentFlows()
        {
            try
            {
                using (var httpClient = MyHttpClient.GetHttpClient(""))
                {
                    // Program.CurrentUserEntity must be set before this call; if it is missing,
                    // the exception is caught and the method returns null.
                    var httpRequest = string.Format("api/CCCustomerAccountFlowLog/Getcc_customer_account_flow_log_bycid/{0}",Program.CurrentUserEntity.User.customer_id);

                    var httpresponse = await httpClient.GetAsync(httpRequest);
                    // A non-success status throws here, so an HTTP error reaches the caller as
                    // null, not as an exception.
                    httpresponse.EnsureSuccessStatusCode();

                    var ccCustomerAccountFlowLogs = await httpresponse.Content.ReadAsAsync<List<CCCustomerAccountFlowLog>>();
                    return ccCustomerAccountFlowLogs;
                }

            }
            catch (Exception ex)
            {

               
            }

            // Reached only after an exception was caught above.
            return null;

        }
    }
}
