/*
 * Looks up the tenant registered under a name and sn on the central server and wraps it as
 * RegisterData. The boolean in the returned tuple tells whether the call went through without an
 * exception; the RegisterData is null when it did not or when the server reported no success.
 */
using CydeTo.Extensions;
using CydeTo.Services.CcCenterService.DTO;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace CydeTo.Services.CcCenterService
{
    public class TenantService : CcCenterServiceBase
    {
        public static async Task<Tuple<bool, CydeTo.DataTools.RegisterData>> GetRegister(string name, string sn)
        {
            try
            {
                // name and sn are formatted into the query string without escaping.
                string temp = string.Format("api/services/app/Tenant/GetTenant?name={0}&sn={1}", name, sn);
                string url = await CcCenterServiceBase.GetUrl();
                using (var httpClient = MyHttpClient.GetHttpClient(url))
                {
                    // A 500 ms timeout makes an unreachable server fail fast into the catch, which
                    // returns false.
                    TimeSpan timeOut = TimeSpan.FromMilliseconds(500);
                    httpClient.Timeout = timeOut;
                    using (HttpResponseMessage response = await httpClient.GetAsync(temp))
                    {
                        HttpContentExtension.ReadAsAsyncWithEnsureSuccessStatusCode(response);
                        ABPAjaxResponseBase<TenantDto> dto = await response.Content.ReadAsAsync<ABPAjaxResponseBase<TenantDto>>();
                        if (dto == null || !dto.success)
                        {
                            return Tuple.Create<bool, CydeTo.DataTools.RegisterData>(true, null);
                        }
                        else
                        {
                            return Tuple.Create<bool, CydeTo.DataTools.RegisterData>(true, new CydeTo.DataTools.RegisterData(dto.result));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                return Tuple.Create<bool, CydeTo.DataTools.RegisterData>(false, null);
            }
        }
    }
}
