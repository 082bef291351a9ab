/*
 * Posts an order model as JSON to a payment gateway whose address comes from the payGateway
 * setting, and returns the raw response body as text. Any failure, network error or non-success
 * status alike, gives the caller an empty string instead of an exception.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace CydeTo.AnnualFee
{
    /// <summary>
    /// 支付服务
    /// </summary>
    public class PaymentService
    {
        /// <summary>
        /// 统一下单
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static async Task<string> UnifiedOrder(UnifiedOrderModel model)
        {
            try
            {
                // A fresh client is made for each order and disposed when the call finishes.
                using (HttpClient client = new HttpClient())
                {
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.DefaultRequestHeaders.TryAddWithoutValidation("Content-Type", "application/json; charset=utf-8");
                    HttpResponseMessage response = await client.PostAsJsonAsync(Config.Config.Setting("payGateway", "http://pay.example/api/pay/unifiedorder"), model);
                    // A non-2xx status throws here and is caught below, so it looks the same to
                    // the caller as a connection failure.
                    response.EnsureSuccessStatusCode();
                    string data = await response.Content.ReadAsStringAsync();
                    // The body is returned unparsed; reading its fields is left to the caller.
                    return data;
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Property names are sent as written, in snake_case, and every value is a string,
        /// including total_fee.
        /// </summary>
        public class UnifiedOrderModel
        {
            public string appid { get; set; }
            public string total_fee { get; set; }
            public string tradeno { get; set; }
            public string subject { get; set; }
            public string body { get; set; }
            public string notify_url { get; set; }
            public string sign { get; set; }
        }
    }
}
