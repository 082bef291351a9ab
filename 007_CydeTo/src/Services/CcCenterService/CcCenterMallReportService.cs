/*
 * Fetches mall product sales reports and mall tags from a remote service and sends sale-count
 * updates back, keeping the latest results in static properties. Each method needs a positive
 * registerId from the config singleton, builds an HTTP client from the base URL that GetUrl
 * returns, calls one endpoint under a fixed timeout, and unwraps a response envelope whose success
 * flag decides whether the result is kept. GetProduct, SelectForProduct and
 * UpdateSaleCountForProduct all overwrite Products, so the call that finishes last sets it. Any
 * exception yields null and leaves the cached property unchanged.
 */
using CydeTo.Extensions;
using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using CydeTo.Services.CcCenterService.DTO;
using CydeTo.Config;

namespace CydeTo.Services.CcCenterService
{
    public class CcCenterMallReportService : CcCenterServiceBase
    {

        /// <summary>
        /// Static product page shared by every caller, set by whichever of the three product
        /// methods last succeeded; null until one does.
        /// </summary>
        public static PagedResultDto<CcCenterMallReportServiceDto> Products { get; private set; }
        /// <summary>
        /// Static tag page from the latest successful GetTags call; the property shares its name
        /// with its element type.
        /// </summary>
        public static PagedResultDto<MallTagDto> MallTagDto { get; private set; }

        /// <summary>
        /// 统计门店销售情况
        /// </summary>
        /// <returns></returns>
        public static async Task<PagedResultDto<CcCenterMallReportServiceDto>> GetProduct()
        {
            try
            {
                // A registerId of zero or less skips the network call entirely and returns null
                // without touching the cache.
                if (Config.Config.Instance.registerId <= 0) return null;
                using (var client = MyHttpClient.GetHttpClient(await GetUrl()))
                {
                    client.Timeout = TimeSpan.FromSeconds(5); // 设置超时时间5秒
                    // Uses the same fixed Status=3 filter that SelectForProduct always appends.
                    var result = await client.GetAsync("api/services/app/MallReportForProduct/GetSearchData?Status=3");
                    result.ReadAsAsyncWithEnsureSuccessStatusCode();
                    CydeTo.Services.CcCenterService.DTO.ABPAjaxResponseBase<PagedResultDto<CcCenterMallReportServiceDto>> output = await result.Content.ReadAsAsync<CydeTo.Services.CcCenterService.DTO.ABPAjaxResponseBase<PagedResultDto<CcCenterMallReportServiceDto>>>();
                    // A missing envelope or success set to false returns null before the
                    // assignment, so Products keeps its previous value.
                    if (output == null || !output.success) return null;
                    //获取数据
                    Products = output.result;
                    return output.result;
                }
            }
            catch (Exception)
            {
                // Every exception, including a timeout, becomes null, so callers cannot tell a
                // failure from an unregistered client.
                return null;
            }
        }

        /// <summary>
        /// 获取商城全部标签
        /// </summary>
        /// <returns></returns>
        public static async Task<PagedResultDto<MallTagDto>> GetTags()
        {
            try
            {
                if (Config.Config.Instance.registerId <= 0) return null;
                using (var clent = MyHttpClient.GetHttpClient(await GetUrl()))
                {
                    clent.Timeout = TimeSpan.FromMilliseconds(10000); // 设置超时时间10秒
                    // MaxResultCount=500 limits the single request to 500 tags; no further pages
                    // are requested.
                    var res = await clent.GetAsync("api/services/app/MallReportForTag/GetAll?MaxResultCount=500");
                    res.ReadAsAsyncWithEnsureSuccessStatusCode();
                    CydeTo.Services.CcCenterService.DTO.ABPAjaxResponseBase<PagedResultDto<MallTagDto>> output = await res.Content.ReadAsAsync<CydeTo.Services.CcCenterService.DTO.ABPAjaxResponseBase<PagedResultDto<MallTagDto>>>();
                    if (output == null || !output.success) return null;
                    //获取数据
                    MallTagDto = output.result;
                    return output.result;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        ///  根据查询条件查询门店销售数据
        /// </summary>
        public static async Task<PagedResultDto<CcCenterMallReportServiceDto>> SelectForProduct(SearchProduct objSearchPro)
        {
            try
            {
                if (Config.Config.Instance.registerId <= 0) return null;
                #region [拼接参数]
                // ProductName is always sent first and opens the query with "?"; concatenating
                // with "" turns a null name into an empty value, and "a b" is sent as "a%20b".
                StringBuilder sb = new StringBuilder("?ProductName=" + Uri.EscapeDataString("" + objSearchPro.ProductName));
                // Distinct drops repeated tags and each remaining tag gets its own TagArray key,
                // so ["x","x","y"] becomes "&TagArray=x&TagArray=y"; a null TagArray throws and
                // the method returns null.
                foreach (var tag in objSearchPro.TagArray.Distinct())
                {
                    sb.Append("&TagArray=" + Uri.EscapeDataString("" + tag));
                }

                // If either bound is nonzero both are sent, so PriceMin 5 with PriceMax 0 still
                // sends PriceMax=0; when both are zero neither is sent.
                if (objSearchPro.PriceMax != 0 || objSearchPro.PriceMin != 0)
                {
                    sb.Append("&PriceMin=" + objSearchPro.PriceMin);
                    sb.Append("&PriceMax=" + objSearchPro.PriceMax);
                }
                if (!string.IsNullOrEmpty(objSearchPro.Sorting))
                {
                    sb.Append("&Sorting=" + Uri.EscapeDataString(objSearchPro.Sorting));
                }
                // A zero or negative SkipCount or MaxResultCount is left out, leaving paging to
                // the server's defaults.
                if (objSearchPro.SkipCount > 0)
                {
                    sb.Append("&SkipCount=" + objSearchPro.SkipCount);
                }
                if (objSearchPro.MaxResultCount > 0)
                {
                    sb.Append("&MaxResultCount=" + objSearchPro.MaxResultCount);
                }
                sb.Append("&Status=" + 3);
                string args = sb.ToString();
                #endregion
                using (var clent = MyHttpClient.GetHttpClient(await GetUrl()))
                {
                    clent.Timeout = TimeSpan.FromMilliseconds(10000); // 设置超时时间10秒
                    // args already begins with "?", so it is appended straight onto the path.
                    var res = await clent.GetAsync("api/services/app/MallReportForProduct/GetSearchData" + args);
                    res.ReadAsAsyncWithEnsureSuccessStatusCode();
                    CydeTo.Services.CcCenterService.DTO.ABPAjaxResponseBase<PagedResultDto<CcCenterMallReportServiceDto>> output = await res.Content.ReadAsAsync<CydeTo.Services.CcCenterService.DTO.ABPAjaxResponseBase<PagedResultDto<CcCenterMallReportServiceDto>>>();
                    if (output == null || !output.success) return null;
                    //获取数据
                    Products = output.result;
                    return output.result;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 更新产品销售数量
        /// </summary>
        public static async Task<PagedResultDto<CcCenterMallReportServiceDto>> UpdateSaleCountForProduct(CcCenterMallReportServiceDto input)
        {
            try
            {
                if (Config.Config.Instance.registerId <= 0) return null;
                using (var clent = MyHttpClient.GetHttpClient(await GetUrl()))
                {
                    clent.Timeout = TimeSpan.FromMilliseconds(10000); // 设置超时时间10秒
                    // The DTO is sent as a JSON body with PUT, and the reply is read as a product
                    // page, not a single item.
                    var res = await clent.PutAsJsonAsync("api/services/app/MallReportForProduct/UpdateSaleCountForProduct", input);
                    res.ReadAsAsyncWithEnsureSuccessStatusCode();
                    CydeTo.Services.CcCenterService.DTO.ABPAjaxResponseBase<PagedResultDto<CcCenterMallReportServiceDto>> output = await res.Content.ReadAsAsync<CydeTo.Services.CcCenterService.DTO.ABPAjaxResponseBase<PagedResultDto<CcCenterMallReportServiceDto>>>();
                    if (output == null || !output.success) return null;
                    //直接再次获取数据
                    Products = output.result;
                    return output.result;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
