/*
 * Resolves the CC center base URL from the ccCenter setting, replacing it with the cc_centerUrl
 * returned by the login-auth parameter endpoint when that value is non-blank.
 */
using System;
using CydeTo.DataTools;
using CydeTo.Config;
using System.Threading.Tasks;

namespace CydeTo.Services.CcCenterService
{
    public abstract class CcCenterServiceBase
    {
        protected static async Task<string> GetUrl()
        {
            string tUri = Config.Config.Setting("ccCenter", @"http://host001.example:8001/");

            // Company "localhost" skips the remote lookup and keeps the setting.
            if (Config.Config.Instance.Company == "localhost")

                return tUri;

            try
            {
                #region 连接CC_CenterService服务

                var tResult = await MyHttpClient.GetAsyncData<ParameterData>("api/Users/GetLoginAuthParameter");

                return (tResult != null&&!string.IsNullOrWhiteSpace(tResult.cc_centerUrl)) ? tResult.cc_centerUrl : tUri;
             
                #endregion
            }
            catch (Exception)
            {
               
                // Any exception from the request falls back to the setting.
                return tUri;
            }
        }
    }
}
