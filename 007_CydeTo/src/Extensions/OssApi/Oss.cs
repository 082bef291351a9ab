using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Http;

namespace CydeTo.Extensions.OssApi
{
    /// <summary>
    /// The object-store folders; each Description is the folder path.
    /// </summary>
    public enum OssDirection
    {
        [Description("report/template")] report = 0,
        [Description("report/order_confirm")] order_confirm_report = 1,
        [Description("log/material")] material_log_data = 2,
        [Description("image/bank")] ImageBank = 3
    }

    /// <summary>
    /// Uploads to the object store at the appSettings key "ossServer" (default: the main server's oss/ folder);
    /// each upload answers the url the file can be read from.
    /// </summary>
    public static class Oss
    {
        public static string BaseUrl
        {
            get
            {
                var url = ConfigurationManager.AppSettings["ossServer"];
                if (string.IsNullOrWhiteSpace(url))
                    url = MyHttpClient.BaseUrl + "oss/";
                return url.EndsWith("/") ? url : url + "/";
            }
        }

        /// <summary>
        /// Puts the stream under folder/name (in its subfolder, given one) and answers its url.
        /// With overwrite false an existing name gets a fresh one.
        /// </summary>
        public static string UploadFile(string name, Stream content, OssDirection direction, bool overwrite, string subfolder = null)
        {
            name = Path.GetFileName(Uri.UnescapeDataString(new Uri(new Uri(BaseUrl), name).AbsolutePath));
            if (!overwrite)
                name = Path.GetFileNameWithoutExtension(name) + "_" + Guid.NewGuid().ToString("N") + Path.GetExtension(name);
            var url = BaseUrl + direction.GetDescription() + "/" + (string.IsNullOrEmpty(subfolder) ? "" : Uri.EscapeDataString(subfolder) + "/") + Uri.EscapeDataString(name);
            using (var client = new HttpClient())
            {
                var response = client.PutAsync(url, new StreamContent(content)).Result;
                response.EnsureSuccessStatusCode();
            }
            return url;
        }

        public static string UploadImage(string name, Image image, OssDirection direction, bool overwrite = false)
        {
            using (var stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                stream.Position = 0;
                return UploadFile(name, stream, direction, overwrite);
            }
        }

        /// <summary>
        /// Uploads the report template directory/fileName of the local reports folder, in the
        /// template's folder there (or the file of the rooted directory given).
        /// </summary>
        public static string UploadReport(string fileName, string directory, bool overwrite)
        {
            directory = directory ?? string.Empty;
            using (var stream = File.OpenRead(Path.Combine("reports", directory, fileName)))
                return UploadFile(fileName, stream, OssDirection.report, overwrite, Path.IsPathRooted(directory) ? null : directory);
        }
    }
}
