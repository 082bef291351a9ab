/*
 * Wraps calls to a profile-centre web service for one registration: checking its validity date,
 * reading expiry-reminder settings, managing login background images and building a payment link.
 * Every request goes through MyHttpClient with a relative path resolved against baseUrl, which the
 * static constructor sets once. The query methods turn a null or unsuccessful ResponseModel into
 * null or an empty string rather than throwing. QueryValidateDateModel also writes the fetched
 * date into the shared Config instance, so other code reading ValidDate sees the value from the
 * latest successful check.
 */
using CydeTo.Config;
using CydeTo.DataTools;
using CydeTo.Model;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CydeTo.AnnualFee
{
    /// <summary>
    /// CC中心相关服务
    /// </summary>
    public class CCCentreService
    {
        private const string appid = "YOUR_APP_ID";

        private const string secret = "YOUR_APP_SECRET";

        /// <summary>
        /// Set once by the static constructor before any member is used; every request path and the
        /// pay link are built on it.
        /// </summary>
        private static readonly string baseUrl;

        static CCCentreService()
        {
            // Being static readonly, the setting is read once per process, so a changed value
            // takes effect only after a restart.
            baseUrl = Config.Config.Setting("profileCentre", "http://host001.example:8089/windowccprofile/");
        }

        /// <summary>
        /// 校验有效期
        /// </summary>
        /// <returns></returns>
        public static async Task<ValidateDateModel> QueryValidateDateModel(int registerId)
        {
            // The registration number goes into the path, e.g. 15 gives
            // api/Common/ValidateValidData/15.
            string url = string.Format("api/Common/ValidateValidData/{0}", registerId);
            ResponseModel<ValidateDateModel> responseModel = await MyHttpClient.GetAsyncResponseData<ValidateDateModel>(url, baseUrl);
            if (responseModel == null || !responseModel.IsSuccess)
            {
                return null;
            }

            // Written only after a successful response, so a failed check leaves the earlier
            // ValidDate unchanged; the stored value may be null when the server sends no date.
            Config.Config.Instance.ValidDate = responseModel.data.validDate;

            return responseModel.data;
        }

        /// <summary>
        /// 获取软件到期设置信息
        /// </summary>
        /// <returns></returns>
        public static async Task<SoftExpiry> QueryCcSoftExpiryInfo()
        {
            string url = string.Format("api/Common/QueryCcSoftExpiryInfo");
            ResponseModel<SoftExpiry> responseModel = await MyHttpClient.GetAsyncResponseData<SoftExpiry>(url, baseUrl);
            if (responseModel == null || !responseModel.IsSuccess)
            {
                return null;
            }
            return responseModel.data;
        }

        /// <summary>
        /// 查询系统登录背景
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static async Task<string> QueryLoginBackground(CCSkin.SkinType type)
        {
            // The skin type is sent as its integer value in the path.
            string url = string.Format("api/CCSkin/getLoginBG/{0}", (int)type);
            ResponseModel<CCSkin> responseModel = await MyHttpClient.GetAsyncResponseData<CCSkin>(url, baseUrl);
            if (responseModel == null || !responseModel.IsSuccess)
            {
                // Failure yields an empty string, not null.
                return string.Empty;
            }

            return responseModel.data.img_url;
        }


        #region 修改背景图片

        /// <summary>
        /// 修改系统背景图片信息
        /// </summary>
        /// <param name="ccSkin">系统背景图片信息实体类</param>
        /// <returns></returns>
        public static async Task<bool> UploadLoginBackground(CCSkin ccSkin)
        {
            ResponseModel<CCSkin> responseModel = await MyHttpClient.PostResponseDataAsJsonAsync<CCSkin>("api/CCSkin/postLoginBG", ccSkin, baseUrl, false);
            // Only the success flag is returned; any CCSkin data in the response is dropped.
            return responseModel.IsSuccess;
        }

        #endregion

        #region 删除背景图片

        /// <summary>
        /// 删除系统背景图片信息
        /// </summary>
        /// <param name="id">系统背景图片编号</param>
        ///  <returns></returns>
        public static async Task<bool> RemoveLoginBackground(int id)
        {
            string url = string.Format("api/CCSkin/removeLoginBg/{0}", id);
            // Removal is sent as a GET request with the id in the path.
            ResponseModel<CCSkin> responseModel = await MyHttpClient.GetAsyncResponseData<CCSkin>(url, baseUrl);
            return responseModel.IsSuccess;
        }

        #endregion

        #region 加载背景选择界面
        /// <summary>
        /// 加载背景选择界面
        /// </summary> 
        /// <returns></returns>
        public static async Task<ResponseModel<List<CCSkin>>> LoadBackground()
        {
            ResponseModel<List<CCSkin>> responseModel = await MyHttpClient.GetAsyncResponseData<List<CCSkin>>("api/CCSkin/getSkins", baseUrl);
            // The whole response is handed back, so callers check IsSuccess and read data
            // themselves.
            return responseModel;
        }
        #endregion


        #region 生成支付跳转URL
        /// <summary>
        /// 生成支付跳转URL
        /// </summary>
        /// <returns></returns>
        public static async Task<string> CreatePayUrl(int registerId)
        {
            // No request is made; the link is plain text joined to baseUrl with no separator
            // added, e.g. a base ending in /windowccprofile/ and registerId 7 give
            // .../windowccprofile/validate/pay/7.
            return string.Format("{0}validate/pay/{1}", baseUrl, registerId);
        }
        #endregion

        #region  实体类
        /// <summary>
        /// 有效期校验模型
        /// </summary>
        public class ValidateDateModel
        {
            /// <summary>
            /// 服务器时间
            /// </summary>
            public DateTime currentDateTime { get; set; }
            /// <summary>
            /// 有效期
            /// </summary>
            public DateTime? validDate { get; set; }
            /// <summary>
            /// 是否过期
            /// </summary>
            public bool IsExpired
            {
                get
                {
                    if (this.validDate != null)
                    {
                        // Only calendar dates are compared, so expiry starts the day after
                        // validDate: current 10 March against valid 9 March is expired, against
                        // valid 10 March it is not. Without a validDate the result is never
                        // expired.
                        return this.currentDateTime.Date > validDate.Value.Date;
                    }
                    return false;
                }
            }

            /// <summary>
            /// 距离有效期天数
            /// </summary>
            public int Interval
            {
                get
                {
                    if (this.validDate != null)
                    {
                        // Whole days remaining, negative once past: valid 12 March and current 10
                        // March give 2, valid 8 March gives -2. With no validDate it returns 9999
                        // instead.
                        return (validDate.Value.Date - this.currentDateTime.Date).Days;
                    }
                    return 9999;
                }
            }
            /// <summary>
            /// 客户
            /// </summary>
            public DataTools.CCProfileApi.CommonCustomer customer { get; set; }
        }

        /// <summary>
        /// 软件到期设置信息
        /// </summary>
        public class SoftExpiry
        {
            /// <summary>
            /// 到期提醒日数
            /// </summary>
            public int cc_soft_expiry_day { get; set; }
            /// <summary>
            /// 提醒的信息
            /// </summary>
            public string cc_soft_expiry_msg { get; set; }
        }
        #endregion
    }
}
