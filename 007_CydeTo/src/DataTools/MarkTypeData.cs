/*
 * Defines mark categories and order mark records, plus a helper that fetches the mark category
 * list once over HTTP. The list is cached in a static property shared by all helper instances.
 * Callers subscribe to OnLoadDataCompleted and OnErrorOccurred before calling LoadData, because
 * results and failures are reported through these events and not returned or thrown.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace CydeTo.DataTools
{
    /// <summary>
    /// 标记分类数据
    /// </summary>
    public class MarkTypeData
    {
        /// <summary>
        /// ID
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 是否使用
        /// </summary>
        public int? confirm { get; set; }

        /// <summary>
        /// 键盘快捷键
        /// </summary>
        public int? key { get; set; }

        /// <summary>
        /// 优先级
        /// </summary>
        public int? priority { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        public bool IsUse
        {
            // Reads true only when confirm is exactly 1; null, 0 or any other value reads as
            // false.
            get { return confirm == 1 && confirm != null ; }
            // Writes 1 for true and 0 for false, so a null confirm becomes non-null once set.
            set { confirm = Convert.ToInt32(value); }
        }
    }

    /// <summary>
    /// 订单标记数据
    /// </summary>
    public class OrderMarkData
    {
        /// <summary>
        /// ID
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// 订单ID
        /// </summary>
        public int order_id { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public int type { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string note { get; set; }

    }


    #region DataHelper
    /// <summary>
    /// 数据帮助类
    /// </summary>
    public class MarkTypeDataHelper
    {
        public event Action OnLoadDataCompleted;
        public event Action<Exception> OnErrorOccurred;

        /// <summary>
        /// Static, so one load fills the cache for every helper instance and any code may replace
        /// it.
        /// </summary>
        public static List<MarkTypeData> MarkTypeDatas { get; set; }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="forceLoad"></param>
        /// <returns></returns>
        public async Task LoadData(bool forceLoad = false)
        {
            // On a cache hit the completed event is raised at once with no request; forceLoad
            // bypasses the cache and always refetches.
            if (MarkTypeDatas != null && !forceLoad)
            {
                if (OnLoadDataCompleted != null) OnLoadDataCompleted();
                return;
            }

            try
            {
                using (var httpClient = MyHttpClient.GetHttpClient())
                {
                    var httpResponseMessage = await httpClient.GetAsync("api/Mark/GetMarkType");
                    // A non-success status throws here, which skips the cache update and routes to
                    // OnErrorOccurred.
                    httpResponseMessage.EnsureSuccessStatusCode();
                    var markTypeDatas = await httpResponseMessage.Content.ReadAsAsync<List<MarkTypeData>>();

                    // The cache is replaced only after the response has been read successfully, so
                    // a failed load keeps the previous list.
                    MarkTypeDataHelper.MarkTypeDatas = markTypeDatas;

                    if (OnLoadDataCompleted != null) OnLoadDataCompleted();
                }
            }
            catch (Exception ex)
            {
                // Errors are not rethrown, so the returned task completes normally. With no
                // handler the exception is dropped, and an exception thrown by a completed handler
                // also lands here.
                if (OnErrorOccurred != null) OnErrorOccurred(ex);
            }
        }
    }
    #endregion
}
