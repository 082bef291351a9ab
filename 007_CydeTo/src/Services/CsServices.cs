/*
 * Static async wrappers over a mall web API. Each call builds a URL from one base address, sends
 * it through MyHttpClient, and unwraps the response's data field into a small private result
 * class. When data is null, the caller gets an empty list or object instead.
 */
using System;
using System.Collections.Generic;
using CydeTo.DataTools;
using CydeTo.DataTools.MaterialCC;
using System.Threading.Tasks;

namespace CydeTo.Services
{
    public class CsServices
    {

        /// <summary>
        /// A static initializer runs only once, so the test or live URL is fixed the first time
        /// CsServices is used. Program.CurrentUserEntity must already be set by then, and later
        /// changes to cc_subversion have no effect.
        /// </summary>
        private static string _baseUrl = Program.CurrentUserEntity.Parameters.cc_subversion == "test" ? Config.Config.Setting("mallApiTest", "http://api-test.example/") : Config.Config.Setting("mallApi", "http://api.example/");

        private class CSResult
        {
            public List<MaterialProductData> data { get; set; }
        }
        private class CSAdsResult
        {
            public AdsData data { get; set; }
        }
        
        /// <summary>
        /// uID and category are sent only when positive, while type is always sent; for example,
        /// (0, 2) posts just {"type":"2"}.
        /// </summary>
        public static async Task<List<MaterialProductData>> GetProductByUidAsync(int uid, int type = 1, int category = 0)
        {
            var req = new Dictionary<string, string>();
            if (uid > 0)
            {
                req.Add("uID", uid.ToString());
            }
            req.Add("type", type.ToString());
            if (category > 0)
            {
                req.Add("category", category.ToString());
            }
            var result = await MyHttpClient.PostAsJsonAsync<CSResult>(_baseUrl + "api/product/have", req);
            // A missing data field becomes a new empty list, so callers can iterate without a null
            // check.
            return result.data != null ? result.data : new List<MaterialProductData>();
        }

        public static async Task<List<BrandData>> GetLsBrandAsync(int page = 1, int per_page = 999)
        {
            var result = await MyHttpClient.GetAsyncData2<LsBrandData>(_baseUrl + string.Format("api/brands?page={0}&per_page={1}", page, per_page));
            return result.data != null ? result.data : new List<BrandData>();
        }

        /// <summary>
        /// Returns true whenever the POST finishes without throwing and ignores the response body.
        /// Any exception is swallowed and reported as false.
        /// </summary>
        public static async Task<bool> ReportUsedProductAsync(int uid, int productId)
        {
            var req = new { uid = uid, productId = productId };
            try
            {
                var result = await MyHttpClient.PostAsJsonAsync<object>(_baseUrl + "api/product/use", req);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        public static async Task<AdsData> GetadsByUidAsync(int uid)
        {
            // Returns an empty AdsData rather than null when the response has no data.
            var result = await MyHttpClient.GetAsyncData2<CSAdsResult>(_baseUrl + "api/ads/fs/cc?uid=" + uid);
            return result.data != null ? result.data : new AdsData();
        }

        private class SupplierResult
        {
            public List<SupplierData> data { get; set; }
        }
        public static async Task<List<SupplierData>> GetSuppliersByUidAsync(int uid, string phone)
        {
            var result = await MyHttpClient.GetAsyncData2<SupplierResult>(_baseUrl + "api/external/mySupplier?uid=" + uid + "&phone=" + phone);
            return result.data != null ? result.data : new List<SupplierData>();
        }
    }
}
