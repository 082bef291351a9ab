/*
 * Loads which functions the registered tenant may use from a remote service, caches them in
 * CcCenterTenantToFunctionCache, and looks up single functions or the tenant's edition name. Init
 * must run first: it fills CheckFunctionOutputs and rebuilds the whole cache.
 * GetGetCheckFunctionOutput turns a CenterFunctionKey into its string key and reads from that
 * cache, posting a fresh check to the server first when forceLoad is true. Every request goes to
 * the base address from GetUrl. Every method returns early, without a request, when the configured
 * registerId is zero or negative.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using CydeTo.Config;
using CydeTo.Extensions;
using CydeTo.Services.CcCenterService.DTO;
using Newtonsoft.Json;

namespace CydeTo.Services.CcCenterService
{
    public class CcCenterService : CcCenterServiceBase
    {
        /// <summary>
        /// Set only by Init; null when registerId is not positive, the server reports failure, or
        /// the request throws.
        /// </summary>
        public static List<CheckFunctionOutput> CheckFunctionOutputs { get; private set; }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        public static async Task Init()
        {
            // GetCheckFunctions is an instance method, so a throwaway instance is created just to
            // call it.
            CheckFunctionOutputs =await new CcCenterService().GetCheckFunctions();
        }
        
        /// <summary>
        ///  获取当前能力数据
        /// </summary>
        /// <returns></returns>
        async Task<List<CheckFunctionOutput>> GetCheckFunctions()
        {
            try
            {
                // With no positive registerId there is no tenant to query, so the existing cache
                // is left as it is.
                if (Config.Config.Instance.registerId <= 0)
                {
                    return null;
                }
                var url =$"api/services/app/Function/GetAllFunctionOfTenant?tenantId={Config.Config.Instance.registerId}";

                using (var client = MyHttpClient.GetHttpClient( await GetUrl()))
                {
                    // Requests slower than 300 ms throw; the catch below swallows this and the
                    // method returns null.
                    client.Timeout = TimeSpan.FromMilliseconds(300);
                    var response = await client.GetAsync(url);

                    response.ReadAsAsyncWithEnsureSuccessStatusCode();

                    var result = await response.Content.ReadAsAsync<ABPAjaxResponseBase<List<CheckFunctionOutput>>>();

                    if (result != null&& result.success)//服务器请求成功
                    {
                        if (result.result != null)//服务器数据
                        {
                            // The cache is emptied before refilling so functions the server no
                            // longer lists do not remain. This happens only when a non-null list
                            // arrives, so a failed load keeps the previous entries.
                            CcCenterTenantToFunctionCache.Clean();//清除
                            var cache = new CcCenterTenantToFunctionCache();
                            result.result.ForEach(r=> cache.Set(r.FunctionKey,r));//缓存
                        }
                        // A successful response with a null list still returns null, but the cache
                        // is then left untouched.
                        return result.result;
                    }
                }
            }
            catch (Exception e)
            {
            }

            return null;
        }

        /// <summary>
        /// 获取当前能力信息
        /// </summary>
        /// <param name="key"></param>
        /// <param name="forceLoad"></param>
        /// <returns></returns>
        public static async Task<CheckFunctionOutput> GetGetCheckFunctionOutput(CenterFunctionKey key,bool forceLoad = false)
        {
            // The enum value is mapped to the string key used by both the server and the cache.
            var funcKey = key.GetFunctionKey(); 

            return  await GetCheckFunctionOutputByKey(funcKey, forceLoad);
        }

        /// <summary>
        ///  获取当前能力信息涞源key
        /// </summary>
        /// <param name="funcKey"></param>
        /// <param name="forceLoad"></param>
        /// <returns></returns>
        private static async Task<CheckFunctionOutput> GetCheckFunctionOutputByKey(string funcKey, bool forceLoad)
        {
            try
            {
                if (Config.Config.Instance.registerId <= 0)
                {
                    // An unregistered client gets a made-up entry with Type 0 and never consults
                    // the cache.
                    return new CheckFunctionOutput { FunctionKey = funcKey, Type = 0, RegisterId = Config.Config.Instance.registerId };
                }

                // Without forceLoad there is no network call, and the answer comes only from
                // entries that Init or earlier forced loads cached.
                if (forceLoad)
                {
                    var url = $"/api/services/app/Function/CheckFunctionValid";

                    using (var client = MyHttpClient.GetHttpClient(await GetUrl()))
                    {
                        client.Timeout = TimeSpan.FromMilliseconds(300);
                        var response = await client.PostAsJsonAsync(url, new CheckFunctionInput
                        {
                            FunctionKey = funcKey,
                            RegisterId = Config.Config.Instance.registerId
                        });

                        response.ReadAsAsyncWithEnsureSuccessStatusCode();

                        var result = await response.Content.ReadAsAsync<ABPAjaxResponseBase<CheckFunctionOutput>>();

                        if (result != null && result.success)//服务器请求成功
                        {
                            if (result.result != null)//服务器数据
                            {
                                // Only this one entry is overwritten; the other cached functions
                                // stay as Init loaded them.
                                var cache = new CcCenterTenantToFunctionCache();//缓存
                                cache.Set(result.result.FunctionKey, result.result);
                            }
                        }
                        else
                        {
                            // An unsuccessful server answer returns null. A thrown exception, such
                            // as the 300 ms timeout, instead falls through to the cache lookup
                            // below.
                            return null;
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }

            // Reached after a successful forced load, after any exception, and whenever forceLoad
            // is false, so it returns whatever the cache holds for the key.
            return CcCenterTenantToFunctionCache.GetByKey(funcKey);//本地缓存数据
        }

        public static CheckFunctionOutput CurrentCheckFunctionOutput { get; private set; }

        /// <summary>
        /// 版本信息
        /// </summary>
        /// <returns></returns>
        public static async Task<string > GetEditionName()
        {
            try
            {
                if (Config.Config.Instance.registerId <= 0)
                {
                    return "";
                }
                // Unlike the two function requests, this client keeps its default timeout.
                var url = $"/api/services/app/Edition/GetEditionOfTenant?registerId={Config.Config.Instance.registerId}";

                using (var client = MyHttpClient.GetHttpClient(await GetUrl()))
                {
                    var response = await client.GetAsync(url);

                    response.ReadAsAsyncWithEnsureSuccessStatusCode();

                    var result = await response.Content.ReadAsAsync<ABPAjaxResponseBase<EditionDto>>();

                    if (result != null && result.success)//服务器请求成功
                    {
                        // An empty string means no edition, a failed call or an exception alike;
                        // callers cannot tell these apart.
                        return result.result != null  ? result.result.Name : "";
                    }

                    return "";
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return "";
            }
        }
    }
}
