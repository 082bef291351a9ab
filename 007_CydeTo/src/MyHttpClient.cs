/*
 * Builds HttpClients for the main server or a given base address and wraps GET, POST, PUT and
 * DELETE into typed results, mostly by parsing JSON bodies. Each request helper gets its client
 * from GetHttpClient, so every call carries the JSON Accept header and the identifying headers
 * from Config.Config.Instance, and disposes that client once the answer is read. The ResponseModel
 * calls turn any exception into a failed model instead of throwing. Byte downloads feed the image
 * loaders, which can keep a local copy, and the report-template download, which writes under the
 * local reports folder. The two events are the only instance state and are raised only by
 * GetReportFile.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using CydeTo.Model;
using Newtonsoft.Json;

namespace CydeTo
{
    /// <summary>
    /// HttpClient helpers over the main server; its address is the appSettings key "mainServer".
    /// </summary>
    public class MyHttpClient
    {
        /// <summary>
        /// The main server's base address, read from appSettings "mainServer"; "localhost" is the host the code treats as the local run.
        /// </summary>
        public static string BaseUrl
        {
            get
            {
                var url = ConfigurationManager.AppSettings["mainServer"];
                if (string.IsNullOrWhiteSpace(url))
                    url = "http://localhost/";
                return url.EndsWith("/") ? url : url + "/";
            }
        }

        /// <summary>
        /// Raised only by GetReportFile: Completed after every url came down, Error in place of
        /// throwing on the first failure.
        /// </summary>
        public event Action DownLoadReportCompleted;
        public event Action DownLoadReportError;

        public static HttpClient GetHttpClient()
        {
            return GetHttpClient("");
        }

        /// <summary>
        /// An empty baseUrl means the main server.
        /// </summary>
        public static HttpClient GetHttpClient(string baseUrl)
        {
            // The same normalising as BaseUrl, so a given address without a trailing slash keeps
            // its last path segment.
            if (string.IsNullOrEmpty(baseUrl))
                baseUrl = BaseUrl;
            else if (!baseUrl.EndsWith("/"))
                baseUrl += "/";
            var client = new HttpClient { BaseAddress = new Uri(baseUrl) };
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // MachineName and Company are sent as Base64 of their UTF-8 bytes, so non-ASCII names
            // still make valid header values. Company is left out when it is empty.
            var config = Config.Config.Instance;
            client.DefaultRequestHeaders.Add("RegisterId", config.registerId.ToString());
            client.DefaultRequestHeaders.Add("DomainId", config.DomainId.ToString());
            client.DefaultRequestHeaders.Add("MachineName", Convert.ToBase64String(Encoding.UTF8.GetBytes(Environment.MachineName)));
            if (!string.IsNullOrEmpty(config.Company))
                client.DefaultRequestHeaders.Add("Company", Convert.ToBase64String(Encoding.UTF8.GetBytes(config.Company)));
            return client;
        }

        /// <summary>
        /// Throws on a failing status. ReadAsAsync picks its formatter by the response's content
        /// type, which is what GetAsyncData2 avoids.
        /// </summary>
        public static async Task<T> GetAsyncData<T>(string url)
        {
            using (var client = GetHttpClient())
            {
                var response = await client.GetAsync(url);
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsAsync<T>();
            }
        }

        /// <summary>
        /// Like GetAsyncData, but reads the body as JSON whatever its content type.
        /// </summary>
        public static async Task<T> GetAsyncData2<T>(string url)
        {
            using (var client = GetHttpClient())
            {
                var response = await client.GetAsync(url);
                response.EnsureSuccessStatusCode();
                var text = await response.Content.ReadAsStringAsync();
                return ParseJson<T>(text);
            }
        }

        /// <summary>
        /// An empty body gives default(T). For a string target, a body that does not start with a
        /// quote is returned as it stands: body abc gives "abc", while body "abc" is deserialized
        /// to abc.
        /// </summary>
        static T ParseJson<T>(string text)
        {
            if (string.IsNullOrEmpty(text))
                return default(T);
            if (typeof(T) == typeof(string) && !text.TrimStart().StartsWith("\""))
                return (T)(object)text;
            return JsonConvert.DeserializeObject<T>(text);
        }

        /// <summary>
        /// The cast to object sends the call to the object overload; without it this overload would
        /// call itself forever.
        /// </summary>
        public static Task<T> PostAsJsonAsync<T>(string url, T data, bool ensureSuccess)
        {
            return PostAsJsonAsync<T>(url, (object)data, ensureSuccess);
        }

        /// <summary>
        /// Posts data as JSON and reads the answer as T; with ensureSuccess a failed status throws, otherwise it gives default(T).
        /// </summary>
        public static async Task<T> PostAsJsonAsync<T>(string url, object data, bool ensureSuccess = false)
        {
            using (var client = GetHttpClient())
            {
                var response = await client.PostAsJsonAsync(url, data);
                return await ReadResult<T>(response, ensureSuccess);
            }
        }

        /// <summary>
        /// Unlike the POST helper, a failing status always throws here.
        /// </summary>
        public static async Task<T> PutAsJsonAsync<T>(string url, object data)
        {
            using (var client = GetHttpClient())
            {
                var response = await client.PutAsJsonAsync(url, data);
                return await ReadResult<T>(response, true);
            }
        }

        public static async Task PutAsJsonAsync(string url, object data)
        {
            using (var client = GetHttpClient())
            {
                var response = await client.PutAsJsonAsync(url, data);
                response.EnsureSuccessStatusCode();
            }
        }

        /// <summary>
        /// A failing status gives false instead of throwing; a failed connection still throws.
        /// </summary>
        public static async Task<bool> DeleteAsync(string url)
        {
            using (var client = GetHttpClient())
            {
                var response = await client.DeleteAsync(url);
                return response.IsSuccessStatusCode;
            }
        }

        /// <summary>
        /// With ensureSuccess a failing status throws; without it, the body of a failed answer is
        /// never read and default(T) comes back.
        /// </summary>
        static async Task<T> ReadResult<T>(HttpResponseMessage response, bool ensureSuccess)
        {
            if (ensureSuccess)
                response.EnsureSuccessStatusCode();
            else if (!response.IsSuccessStatusCode)
                return default(T);
            return ParseJson<T>(await response.Content.ReadAsStringAsync());
        }

        /// <summary>
        /// GETs a ResponseModel-wrapped answer from baseUrl (empty: the main server); a failure gives IsSuccess false.
        /// </summary>
        public static async Task<ResponseModel<T>> GetAsyncResponseData<T>(string url, string baseUrl)
        {
            // Any failure, whether status, connection or parsing, becomes IsSuccess false with the
            // exception's message. A null body gives a fresh model, whose IsSuccess is also false.
            try
            {
                using (var client = GetHttpClient(baseUrl))
                {
                    var response = await client.GetAsync(url);
                    response.EnsureSuccessStatusCode();
                    return await response.Content.ReadAsAsync<ResponseModel<T>>() ?? new ResponseModel<T>();
                }
            }
            catch (Exception ex)
            {
                return new ResponseModel<T> { IsSuccess = false, message = ex.Message };
            }
        }

        /// <summary>
        /// The data of a ResponseModel answer, or default(T) when it failed.
        /// </summary>
        public static async Task<T> GetAsyncResponseRawData<T>(string url, string baseUrl)
        {
            // A failed call and a successful one whose data is default(T) look the same to the
            // caller.
            var model = await GetAsyncResponseData<T>(url, baseUrl);
            return model.IsSuccess ? model.data : default(T);
        }

        public static async Task<ResponseModel<T>> PostResponseDataAsJsonAsync<T>(string url, object data, string baseUrl, bool ensureSuccess)
        {
            try
            {
                using (var client = GetHttpClient(baseUrl))
                {
                    var response = await client.PostAsJsonAsync(url, data);
                    // Without ensureSuccess, the body of an error status is still read as a
                    // ResponseModel, so the server's own message can come through.
                    if (ensureSuccess)
                        response.EnsureSuccessStatusCode();
                    return await response.Content.ReadAsAsync<ResponseModel<T>>() ?? new ResponseModel<T>();
                }
            }
            catch (Exception ex)
            {
                return new ResponseModel<T> { IsSuccess = false, message = ex.Message };
            }
        }

        public static async Task<byte[]> GetByte(string url)
        {
            using (var client = GetHttpClient())
            {
                var response = await client.GetAsync(url);
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsByteArrayAsync();
            }
        }

        public static async Task<string> GetOssString(string url)
        {
            using (var client = GetHttpClient())
            {
                var response = await client.GetAsync(url);
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsStringAsync();
            }
        }

        /// <summary>
        /// The image at url, kept in the local file localPath; a present local file is used without asking the server.
        /// </summary>
        public static async Task<Image> GetAsyncImage(string url, string localPath)
        {
            // Reading the cached file into memory first keeps the image from holding the file
            // open, which Image.FromFile would do.
            if (!string.IsNullOrEmpty(localPath) && File.Exists(localPath))
                return Image.FromStream(new MemoryStream(File.ReadAllBytes(localPath)));
            var bytes = await GetByte(url);
            // Only a downloaded image is written to the cache, after its bytes have arrived, so a
            // failed download leaves no file behind.
            if (!string.IsNullOrEmpty(localPath))
            {
                var dir = Path.GetDirectoryName(localPath);
                if (!string.IsNullOrEmpty(dir))
                    Directory.CreateDirectory(dir);
                File.WriteAllBytes(localPath, bytes);
            }
            return Image.FromStream(new MemoryStream(bytes));
        }

        /// <summary>
        /// Downloads the file at url to the file fileFullPath.
        /// </summary>
        public static async Task GetAsyncImages(string url, string fileFullPath)
        {
            // The bytes are written as they come, whatever their kind, creating the folder first
            // when the path names one.
            var bytes = await GetByte(url);
            var dir = Path.GetDirectoryName(fileFullPath);
            if (!string.IsNullOrEmpty(dir))
                Directory.CreateDirectory(dir);
            File.WriteAllBytes(fileFullPath, bytes);
        }

        /// <summary>
        /// The local file of a report template: under reports/, in the folder its url names it in,
        /// with its file name.
        /// </summary>
        public static string GetReportLocalPath(string fileUrl)
        {
            var path = fileUrl ?? string.Empty;
            Uri uri;
            if (Uri.TryCreate(path, UriKind.Absolute, out uri))
                path = Uri.UnescapeDataString(uri.AbsolutePath);
            var parts = path.Split('/');
            return Path.Combine("reports", parts.Length > 1 ? parts[parts.Length - 2] : "", parts[parts.Length - 1]);
        }

        /// <summary>
        /// Downloads each report template to its local file; true when all came down.
        /// DownLoadReportCompleted or DownLoadReportError tell how it went; with no error handler a failure throws.
        /// </summary>
        public async Task<bool> GetReportFile(List<string> urls)
        {
            // Downloads stop at the first failure; files written before it stay on disk. Empty
            // urls are skipped, not treated as errors.
            try
            {
                foreach (var url in urls)
                {
                    if (string.IsNullOrEmpty(url))
                        continue;
                    var bytes = await GetByte(url);
                    var localPath = GetReportLocalPath(url);
                    Directory.CreateDirectory(Path.GetDirectoryName(localPath));
                    File.WriteAllBytes(localPath, bytes);
                }
            }
            catch (Exception)
            {
                // With no subscriber, the original exception is rethrown with its stack. With one,
                // the handler runs and the call answers false.
                if (DownLoadReportError == null)
                    throw;
                DownLoadReportError();
                return false;
            }
            // Reached only when the whole loop finished, so Completed and Error are never both
            // raised by one call.
            DownLoadReportCompleted?.Invoke();
            return true;
        }
    }
}
