/*
 * Loads the current announcement from the common API into a static property. Init first gets the
 * ThemeSetting function result from the center service and fetches only when its Type is 0.
 * GetAnnouncement requests the valid announcements, keeps the last one and fills in Image for each
 * image item that has a url. Every failure is swallowed, so callers get null instead of an
 * exception. The classes below mirror the JSON that the endpoint returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CydeTo.Config;
using CydeTo.Extensions;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Drawing;
using CydeTo.Services.CcCenterService;
using CydeTo.Services.CcCenterService.DTO;

namespace CydeTo.Services.CcCommonApiServices
{
    public class AnnouncementService : CcCommonApiServiceBase
    {
        /// <summary>
        /// Stays null until Init fetches an announcement, and remains null when the fetch fails or
        /// returns nothing.
        /// </summary>
        public static AnnouncementDto Announcement { get; private set; }
       
        public static async Task Init()
        {
            var functionOutput = await CcCenterService.CcCenterService.GetGetCheckFunctionOutput(CenterFunctionKey.ThemeSetting);
            // For any other Type no request is made, and Announcement keeps its previous value.
            if (functionOutput.Type == 0)
            {
                Announcement = await new AnnouncementService().GetAnnouncement();
            }
        }

        #region 公告

        

        public async Task<AnnouncementDto> GetAnnouncement()
        {
            try
            {
                using (var client = MyHttpClient.GetHttpClient(GetUrl()))
                {
                    // The one-second limit means a slow server makes the request throw; the outer
                    // catch handles it and the method returns null.
                    client.Timeout = TimeSpan.FromSeconds(1);
                    var response = await client.GetAsync("api/Announcement/GetValidAll?type=1");
                    response.ReadAsAsyncWithEnsureSuccessStatusCode();
                    // The body is read as an ApiResult wrapper, and only its data list is used;
                    // Code and message are not checked.
                    var list = (await response.Content.ReadAsAsync<ApiResult<List<AnnouncementDto>>>()).data;
                    if (list == null || list.Count == 0)
                    {
                        return null;
                    }
                    // The last item in the server's order wins; for example, three valid
                    // announcements give the third one.
                    var result = list.LastOrDefault();
                    // A null anywhere along result.announcement.images skips image loading, but
                    // the announcement is still returned.
                    if (result != null && result.announcement != null && result.announcement.images != null)
                    {
                        foreach (var imageAnnouncementItem in result.announcement.images)
                        {
                            // Each image has its own try, so one failed load leaves only that
                            // item's Image null while the rest still load.
                            try
                            {
                                // Items with a blank or whitespace url are skipped and keep Image
                                // null.
                                if (!string.IsNullOrWhiteSpace(imageAnnouncementItem.url))
                                {
                                    var image = await imageAnnouncementItem.url.GetImageFromUrl();
                                    imageAnnouncementItem.Image = image;
                                }
                             
                            }
                            catch (Exception e)
                            {
                            }
                        }
                    }
                    return result;
                }
            }
            catch (Exception ex)
            {
            }
            // Reached only when an exception was caught before any return.
            return null;
        }


        #endregion
    }


    /// <summary>
    /// The common API's generic envelope: a status Code, a message, and the payload in data.
    /// </summary>
    public class ApiResult<T>
    {
        /// <summary>
        /// 状态码
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// 消息
        /// </summary>
        public string message { get; set; }

        public T data { get; set; }
    }

    public class AnnouncementDto
    {
        /// <summary>
        /// 公告id，用于判断是否查看过
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 公告标题
        /// </summary>
        public string subject { get; set; }
        /// <summary>
        /// 开始显示时间
        /// </summary>
        public DateTime startTime { get; set; }
        /// <summary>
        /// 不再显示时间
        /// </summary>
        public DateTime endTime { get; set; }
        /// <summary>
        /// 公告内容,可能显示为一张图片，也可能显示为多个图片和文本内容
        /// </summary>
        public Announcement announcement { get; set; }
    }

    public class Announcement
    {
        /// <summary>
        /// 图片公告集合
        /// </summary>
        public List<ImageAnnouncementItem> images { get; set; }

        /// <summary>
        /// 文本公告集合
        /// </summary>
        public List<HyperlinkAnnouncementItem> hyperlinks { get; set; }
    }

    /// <summary>
    /// An empty base class shared by image and hyperlink items.
    /// </summary>
    public class AnnouncementItem
    {

    }

    /// <summary>
    /// GetAnnouncement sets Image from url after deserialization; base64Str, href and type are left
    /// as they were received.
    /// </summary>
    public class ImageAnnouncementItem: AnnouncementItem
    {
        /// <summary>
        /// 图片地址
        /// </summary>
        public string url { get; set; }

        /// <summary>
        /// base64形式的字符串
        /// </summary>
        public string base64Str { get; set; }
        /// <summary>
        /// 图片
        /// </summary>
        public Image Image { get; set; }

        /// <summary>
        /// 图片链接
        /// </summary>
        public string href { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public AnnouncementImageType type { get; set; }
    }

    public class HyperlinkAnnouncementItem: AnnouncementItem
    {
        /// <summary>
        /// 文本
        /// </summary>
        public string text { get; set; }

        /// <summary>
        /// 链接
        /// </summary>
        public string href { get; set; }
    }
}
