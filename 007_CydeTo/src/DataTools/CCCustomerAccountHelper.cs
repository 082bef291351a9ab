/*
 * Fetches customer accounts from the web API. LoadBalance returns the current customer's single
 * account, or null on any failure. LoadData loads every account into a static cache shared by all
 * helper instances and reports the outcome through events, not a return value. A later call reuses
 * that cache unless forceLoad is true.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace CydeTo.DataTools
{
    public class CCCustomerAccountHelper
    {
        /// <summary>
        /// Shared cache filled by LoadData; null means no load has succeeded yet.
        /// </summary>
        public static List<CCCustomerAccount> CCCustomerAccounts { get; set; }

        public static async Task<CCCustomerAccount> LoadBalance()
        {
            try
            {
                using (var httpClient = MyHttpClient.GetHttpClient(""))
                {
                    // The id comes from the logged-in user, so a user must be set before this
                    // call.
                    var httpRequest = string.Format("api/CCCustomerAccount/Getcc_customer_account_bycid/{0}", Program.CurrentUserEntity.User.customer_id);

                    var httpresponse = await httpClient.GetAsync(httpRequest);
                    httpresponse.EnsureSuccessStatusCode();

                    var ccCustomerAccount = await httpresponse.Content.ReadAsAsync<CCCustomerAccount>();
                    return ccCustomerAccount;
                }

            }
            catch (Exception ex)
            {
            }

            // Reached only after an exception was caught, including a non-success status.
            return null;
        }

        public event Action OnLoadDataCompleted;
        public event Action<Exception> OnErrorOccurred;

        public async Task LoadData(bool forceLoad = false)
        {
            try
            {
                // For example, after one successful load, LoadData() raises completion at once
                // with no request, while LoadData(true) fetches again and replaces the cache.
                if (CCCustomerAccountHelper.CCCustomerAccounts != null && forceLoad ==false)
                {
                    if (OnLoadDataCompleted != null)
                        OnLoadDataCompleted();
                }
                else
                {
                    using (var httpClient = MyHttpClient.GetHttpClient(""))
                    {
                        var httpRequest = "api/CCCustomerAccount/Getcc_customer_account";
                        var httpresponse = await httpClient.GetAsync(httpRequest);
                        httpresponse.EnsureSuccessStatusCode();

                        var products = await httpresponse.Content.ReadAsAsync<List<CCCustomerAccount>>();
                        // An empty list keeps the cache non-null, so the next call without
                        // forceLoad does not fetch again.
                        if (products == null)
                        {
                            products = new List<CCCustomerAccount>();
                        }
                        CCCustomerAccounts = products;

                        // Handlers run inside the try block, so an exception thrown by a handler
                        // is also passed to OnErrorOccurred.
                        if (OnLoadDataCompleted != null)
                            OnLoadDataCompleted();
                    }

                }
            }
            catch (Exception ex)
            {
                // With no subscriber, a failure is dropped silently and the cache keeps its
                // previous value.
                if (OnErrorOccurred != null)
                    OnErrorOccurred(ex);
            }
        }
    }
}
