/*
 * Fetches the current user's paged color-card list over HTTP and deserializes the JSON reply into
 * the nested Result, PageData and Data classes. The constructor reads the base URL from
 * configuration. GetLockWarehouseData builds the query URL and passes it to the blocking
 * GetResponse helper. It then hands the returned text to Json.NET. A separate helper joins
 * RegisterData's property names with spaces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Drawing;
using CydeTo.DataTools;

namespace CydeTo.Services.RalmeRelService
{
    public class ThinkerLockService
    {
        private string _baseUrl = "http://pdc.colorcards.example/";
        public ThinkerLockService()
        {
            // Replaces the field initializer's value with the "colorCards" setting, which falls
            // back to the same default.
            _baseUrl = Config.Config.Setting("colorCards", "http://pdc.colorcards.example/");
        }

        /// <summary>
        /// 获取用户仓库数据
        /// </summary>
        public async Task<Result> GetLockWarehouseData(int page,string search)
        {
            // The cards are the current user's, by page; the search argument is never used, and
            // cid is a fixed value.
            var url = string.Format("{0}api/public/getMyColorCards?ucenter_id={2}&cid=2&page={1}", _baseUrl,page, Program.CurrentUserEntity.User.ucenter_id);
            // GetResponse waits on .Result, so this call blocks the thread before the method ever
            // returns its task.
            string response = GetResponse(url);

            // On a non-success status GetResponse returns an empty string, which Json.NET
            // deserializes to null.
            var result = JsonConvert.DeserializeObject<Result>(response);
            return result;
        }

        public class Result
        {
            public PageData data { get; set; }
            public string message { get; set; }
            public int code { get; set; }
        }

        public class PageData
        {
            public int totalPage { get; set; }
            public int page { get; set; }
            public int pageSize { get; set; }
            public int count { get; set; }
            public List<Data> data { get; set; }
        }

        public class Data
        {
            public int id { get; set; }
            public int ucenter_id { get; set; }
            public string name { get; set; }
            public string file_url { get; set; }
            public Image image { get; set; }
            public DateTime create_time { get; set; }
        }
        #region Common
        public static string GetResponse(string url)
        {
            HttpClient httpClient = new HttpClient();
            // Waits synchronously for the reply, so request failures surface wrapped in an
            // AggregateException.
            HttpResponseMessage response = httpClient.GetAsync(url).Result;

            //获取响应内容  
            if (response.IsSuccessStatusCode)
            {
                var result = response.Content.ReadAsStringAsync();
                return result.Result;
            }
            return string.Empty;
        }
        #endregion
        private string GetRegisterColumns()//获取数据表列名
        {
            // Takes the public properties by reflection, so properties named A and B produce "A
            // B".
            var properties= typeof(RegisterData)
                .GetProperties()
                .Select(x => x.Name);
            return string.Join(" ", properties);
        }
    }
}
