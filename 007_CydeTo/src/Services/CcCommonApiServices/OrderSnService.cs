/*
 * Wraps two payment calls on the common API. GenerateOrderSn posts an order number and returns the
 * string the server answers with. GetOrderSn looks up a string again by that generated number.
 * Both return null on any failure instead of throwing.
 */
using System;
using System.Threading.Tasks;
using CydeTo.Config;
using CydeTo.Extensions;
using System.Net.Http;
using System.Net.Http.Formatting;

namespace CydeTo.Services.CcCommonApiServices
{
    public class OrderSnService:CcCommonApiServiceBase
    {
        /// <summary>
        /// 生成支付订单号
        /// </summary>
        /// <param name="orderSn"></param>
        /// <returns></returns>
        public static async Task<string> GenerateOrderSn(string orderSn)
        {
            try
            {
                using (var client = MyHttpClient.GetHttpClient(GetUrl(false)))
                {
                    // The order number is sent as a JSON-serialized string in the request body.
                    var response = await client.PostAsJsonAsync("api/Payment/GeneratePayOrderNo", orderSn);
                    response.ReadAsAsyncWithEnsureSuccessStatusCode();
                    // The response body is deserialized as a single string and returned unchanged.
                    var resultStr = await response.Content.ReadAsAsync<string>();
                    return resultStr;
                }
            }
            catch (Exception ex)
            {
                // Only this method writes the exception to the console before falling through to
                // null.
                Console.WriteLine(ex);
            }
            return null;
        }


        /// <summary>
        /// 获取支付订单号
        /// </summary>
        /// <returns></returns>
        public static async Task<string> GetOrderSn(string generateOrderNo)
        {
            try
            {
                // A null or empty input returns null without sending a request.
                if (string.IsNullOrEmpty(generateOrderNo))
                {
                    return null;
                }
                using (var client = MyHttpClient.GetHttpClient(GetUrl(false)))
                {
                    var response = await client.GetAsync("api/Payment/GetPayOrderNo?generateOrderNo="+ generateOrderNo);
                    response.ReadAsAsyncWithEnsureSuccessStatusCode();
                    var resultStr =  await response.Content.ReadAsAsync<string>();
                    return resultStr;
                }
            }
            catch (Exception ex)
            {
            }
            return null;
        }
    }
}
