/*
 * Fetches administrative-division lists (countries, provinces, cities, Distribute entries and
 * towns) from the CcCenter web API and memoizes each result in process-wide static fields keyed by
 * the parent id, then checks whether a function key is enabled for the configured register. Every
 * lookup follows the same path: consult its cache, obtain a value from CcCenterServiceBase.GetUrl,
 * build a client with MyHttpClient.GetHttpClient, issue a relative GET, unwrap the
 * ABPAjaxResponseBase envelope and store the result only when the envelope reports success. The
 * function check optionally refreshes CcCenterTenantToFunctionCache by POST before it always reads
 * its answer from that cache.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using CydeTo.Config;
using CydeTo.Extensions;
using CydeTo.Services.CcCenterService.DTO;

namespace CydeTo.Services.CcCenterService
{
    public class AdministrativeDivisionService : CcCenterServiceBase
    {
        /// <summary>
        /// Stays null until the first successful GetCountrys call; nothing shown here clears or
        /// refreshes it afterwards.
        /// </summary>
        public static List<Country> Countries { get; private set; }

        /// <summary>
        /// Keyed by country id. An entry is added only after a successful response, so a failed or
        /// empty lookup is retried on the next call.
        /// </summary>
        private static Dictionary<string, List<Province>> countryProvinceDict = new Dictionary<string, List<Province>>();

        /// <summary>
        /// Keyed by province id and filled by GetCity, while the dictionary below is keyed by
        /// country id and filled by GetCityByCountry, because the two come from different
        /// endpoints.
        /// </summary>
        private static Dictionary<string, List<City>> provinceCitiesDict = new Dictionary<string, List<City>>(); 
        private static Dictionary<string, List<City>> countryCitiesDict = new Dictionary<string, List<City>>();

        /// <summary>
        /// Keyed by city id for GetDistribute; the next dictionary is keyed by Distribute id for
        /// GetTown.
        /// </summary>
        private static Dictionary<string, List<Distribute>> cityDistributeDictionary = new Dictionary<string, List<Distribute>>();
        private static Dictionary<string, List<Town>> distributeTownDictionary = new Dictionary<string, List<Town>>();

        /// <summary>
        /// Unlike the other lookups, this one lets exceptions reach the caller instead of turning
        /// them into null.
        /// </summary>
        public static  async Task<List<Country>> GetCountrys()
        {
            if (Countries != null)
                return Countries;

             // The relative request path below only works together with the client that
             // GetHttpClient builds from this value.
             var tk = await  CcCenterServiceBase.GetUrl();
                var url = string.Format("api/services/app/AdministrativeDivision/GetCountry");
                try
                {
                    HttpClient client = MyHttpClient.GetHttpClient(tk);
                    using (client)
                    {
                        // Countries get a 5 second timeout, whereas every other request in this
                        // class allows only 300 ms.
                        client.Timeout = TimeSpan.FromSeconds(5);
                        HttpResponseMessage response =await client.GetAsync(url);

                        response.ReadAsAsyncWithEnsureSuccessStatusCode();
                        var ajaxResponse = await response.Content.ReadAsAsync<ABPAjaxResponseBase<List<Country>>>();
                        // Returning here leaves Countries null, so a later call asks the server
                        // again.
                        if (ajaxResponse == null || ajaxResponse.success == false)
                            return null;

                        Countries = ajaxResponse.result;
                        return ajaxResponse.result;
                    }
                }
                catch (Exception e)
                {
                    // Any network, timeout or deserialization failure propagates to the caller.
                    throw e;
                }
        
        }

        /// <summary>
        /// The cache check sits outside the try, so a null countryId makes ContainsKey throw
        /// ArgumentNullException to the caller instead of returning null.
        /// </summary>
        public static  async Task<List<Province>> GetProvinces(string countryId)
        {
            if (countryProvinceDict.ContainsKey(countryId))
                return countryProvinceDict[countryId];

            var url = string.Format("api/services/app/AdministrativeDivision/GetProvince?countryId={0}", countryId);

            try
            {
                var tk = await CcCenterServiceBase.GetUrl();
                HttpClient client = MyHttpClient.GetHttpClient(tk);
                using (client)
                {
                    // A response slower than 300 ms raises an exception, which the empty catch
                    // below turns into a null result.
                    client.Timeout = TimeSpan.FromMilliseconds(300);
                    HttpResponseMessage response = await client.GetAsync(url);

                    response.ReadAsAsyncWithEnsureSuccessStatusCode();
                    var ajaxResponse = await response.Content.ReadAsAsync<ABPAjaxResponseBase<List<Province>>>();
                    if (ajaxResponse == null || ajaxResponse.success == false)
                        return null;

                    // Add throws on a duplicate key: if two calls for the same id both miss the
                    // cache, the later Add throws inside the try and that call returns null,
                    // although the first call has already cached the list.
                    countryProvinceDict.Add(countryId, ajaxResponse.result);
                    return ajaxResponse.result;
                }
            }
            catch (Exception e)
            {
            }

            // Reached only after an exception was caught, since every path through the try
            // returns.
            return null;
        }

        /// <summary>
        /// Same cache-then-fetch pattern as GetProvinces, but it caches country-level city lists
        /// separately from the per-province lists that GetCity keeps.
        /// </summary>
        public static async  Task<List<City>> GetCityByCountry(string countryId)
        {
            if (countryCitiesDict.ContainsKey(countryId))
                return countryCitiesDict[countryId];

            var url = string.Format("api/services/app/AdministrativeDivision/GetCityByCountry?countryId={0}", countryId);

            try
            {
                var tk = await CcCenterServiceBase.GetUrl();
                HttpClient client = MyHttpClient.GetHttpClient(tk);
                using (client)
                {
                    client.Timeout = TimeSpan.FromMilliseconds(300);
                    HttpResponseMessage response = await client.GetAsync(url);

                    response.ReadAsAsyncWithEnsureSuccessStatusCode();
                    var ajaxResponse = await response.Content.ReadAsAsync<ABPAjaxResponseBase<List<City>>>();
                    if (ajaxResponse == null || ajaxResponse.success == false)
                        return null;

                    countryCitiesDict.Add(countryId, ajaxResponse.result);
                    return ajaxResponse.result;
                }
            }
            catch (Exception e)
            {
            }

            return null;
        }

        /// <summary>
        /// Lists cities of one province; a null provinceId throws from ContainsKey before the try.
        /// </summary>
        public static async Task<List<City>> GetCity(string provinceId)
        {
            if (provinceCitiesDict.ContainsKey(provinceId))
                return provinceCitiesDict[provinceId];

           var url = string.Format("api/services/app/AdministrativeDivision/GetCityByProvince?provinceId={0}",provinceId);

            try
            {
                var tk = await CcCenterServiceBase.GetUrl();
                HttpClient client = MyHttpClient.GetHttpClient(tk);
                using (client)
                {
                    client.Timeout = TimeSpan.FromMilliseconds(300);
                    HttpResponseMessage response = await client.GetAsync(url);

                    response.ReadAsAsyncWithEnsureSuccessStatusCode();
                    var ajaxResponse = await response.Content.ReadAsAsync<ABPAjaxResponseBase<List<City>>>();
                    if (ajaxResponse == null || ajaxResponse.success == false)
                        return null;

                    provinceCitiesDict.Add(provinceId, ajaxResponse.result);
                    return ajaxResponse.result;
                }
            }
            catch (Exception e)
            {
            }

            return null;
        }

        /// <summary>
        /// Lists Distribute entries for a city id using the same cache, timeout and null-on-failure
        /// rules as the methods above.
        /// </summary>
        public static async Task<List<Distribute>> GetDistribute(string cityId)
        {
            if (cityDistributeDictionary.ContainsKey(cityId))
                return cityDistributeDictionary[cityId];

            var url = string.Format("api/services/app/AdministrativeDivision/GetDistributeByCity?cityId={0}", cityId);

            try
            {
                var tk = await CcCenterServiceBase.GetUrl();
                HttpClient client = MyHttpClient.GetHttpClient(tk);
                using (client)
                {
                    client.Timeout = TimeSpan.FromMilliseconds(300);
                    HttpResponseMessage response = await client.GetAsync(url);

                    response.ReadAsAsyncWithEnsureSuccessStatusCode();
                    var ajaxResponse = await response.Content.ReadAsAsync<ABPAjaxResponseBase<List<Distribute>>>();
                    if (ajaxResponse == null || ajaxResponse.success == false)
                        return null;

                    cityDistributeDictionary.Add(cityId, ajaxResponse.result);
                    return ajaxResponse.result;
                }
            }
            catch (Exception e)
            {
            }

            return null;
        }

        /// <summary>
        /// Lists towns for a Distribute id; only successful responses are cached, and failures
        /// return null.
        /// </summary>
        public static async Task<List<Town>> GetTown(string distributeId)
        {
            if (distributeTownDictionary.ContainsKey(distributeId))
                return distributeTownDictionary[distributeId];

            var url = string.Format("api/services/app/AdministrativeDivision/GetTownByDistribute?distributeId={0}", distributeId);

            try
            {
                var tk = await CcCenterServiceBase.GetUrl();
                HttpClient client = MyHttpClient.GetHttpClient(tk);
                using (client)
                {
                    client.Timeout = TimeSpan.FromMilliseconds(300);
                    HttpResponseMessage response = await client.GetAsync(url);

                    response.ReadAsAsyncWithEnsureSuccessStatusCode();
                    var ajaxResponse = await response.Content.ReadAsAsync<ABPAjaxResponseBase<List<Town>>>();
                    if (ajaxResponse == null || ajaxResponse.success == false)
                        return null;

                    distributeTownDictionary.Add(distributeId, ajaxResponse.result);
                    return ajaxResponse.result;
                }
            }
            catch (Exception e)
            {
            }

            return null;
        }

        /// <summary>
        /// Converts the enum key to its string form through the GetFunctionKey extension, and
        /// forceLoad is passed through unchanged.
        /// </summary>
        public static async Task<CheckFunctionOutput> GetGetCheckFunctionOutput(CenterFunctionKey key, bool forceLoad = false)
        {
            var funcKey = key.GetFunctionKey();

            return await GetCheckFunctionOutputByKey(funcKey, forceLoad);
        }

        /// <summary>
        /// With registerId 0 or below it answers at once with Type 0 and that same registerId,
        /// touching neither the network nor the cache. For example, registerId 0 yields FunctionKey
        /// = funcKey, Type = 0, RegisterId = 0.
        /// </summary>
        private static async Task<CheckFunctionOutput> GetCheckFunctionOutputByKey(string funcKey, bool forceLoad)
        {
        
            //如果没有登录或则如果是总部，则直接都返回真
            if (CydeTo.Config.Config.Instance.registerId <= 0)
            {
                return new CheckFunctionOutput { FunctionKey = funcKey, Type = 0, RegisterId = CydeTo.Config.Config.Instance.registerId };
            }

            //强制加载时先从云端刷新本地缓存
            if (forceLoad)
            {
                // Exceptions from the refresh are swallowed, so a timeout still falls through to
                // the cached value read at the end.
                try
                {
                    var tk = await CcCenterServiceBase.GetUrl();
                    //尝试读取云端数据
                    var url = string.Format("/api/services/app/Function/CheckFunctionValid");

                    HttpClient client = MyHttpClient.GetHttpClient(tk);
                    using (client)
                    {
                        client.Timeout = TimeSpan.FromMilliseconds(300);
                        // The request carries both the function key and the configured registerId,
                        // so the answer applies to this register only.
                        CheckFunctionInput input = new CheckFunctionInput { FunctionKey = funcKey, RegisterId = CydeTo.Config.Config.Instance.registerId };
                        HttpResponseMessage response = await client.PostAsJsonAsync(url, input);

                        response.ReadAsAsyncWithEnsureSuccessStatusCode();
                        var ajaxResponse = await response.Content.ReadAsAsync<ABPAjaxResponseBase<CheckFunctionOutput>>();
                        // A reply that arrives but reports failure returns null and skips the
                        // cache read below, unlike an exception, which still reaches the cache.
                        if (ajaxResponse == null || ajaxResponse.success == false)
                            return null;

                        //更新本地缓存
                        if (ajaxResponse.result != null)
                        {
                            // The entry is stored under the FunctionKey the server returned, while
                            // the final read uses the requested funcKey, so the refresh only
                            // becomes visible when the two strings match.
                            var cache = new CcCenterTenantToFunctionCache();
                            cache.Set(ajaxResponse.result.FunctionKey, ajaxResponse.result);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            // Every path that gets past the early returns ends here, whether forceLoad was false,
            // the refresh succeeded or it threw.
            return CcCenterTenantToFunctionCache.GetByKey(funcKey);
        }
    }
}
