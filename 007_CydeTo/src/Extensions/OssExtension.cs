using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Threading.Tasks;
using System;
using System.Net.Http;
using CydeTo.DataTools;
using CydeTo.Extensions.OssApi;

namespace CydeTo.Extensions
{
    /// <summary>
    /// Images kept in the object store, fetched by their url.
    /// </summary>
    public static partial class OssExtension
    {
        public static async Task<Image> GetImageFromUrl(this string url)
        {
            if (string.IsNullOrWhiteSpace(url))
                return null;
            return await MyHttpClient.GetAsyncImage(url, null);
        }

        /// <summary>
        /// A strip thumbnail; with useCache it is kept under cache/strips and read from there next time.
        /// </summary>
        public static Task<Image> GetStripImageFromUrl(string url, bool useCache)
        {
            var localPath = useCache ? Path.Combine("cache", "strips", Helper.FileHelper.CheckFileName(Path.GetFileName(url))) : null;
            return MyHttpClient.GetAsyncImage(url, localPath);
        }

        public static Image ResizeImage(this Image image, int width, int height)
        {
            var result = new Bitmap(width, height);
            using (var g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, 0, 0, width, height);
            }
            return result;
        }
    }
}

namespace CydeTo.Extensions
{
    public static partial class OssExtension
    {
        /// <summary>
        /// Keeps an order's drawing in the object store; its url goes into content_data_url.
        /// </summary>
        public static void SyncContentToOss(this CCOrderData order)
        {
            if (order == null || order.content == null || order.content.Length == 0)
                return;
            order.content_data_url = Put("order_content", order.content, ".bin");
        }

        /// <summary>
        /// A sub-order's drawing, kept as its order's is.
        /// </summary>
        public static void SyncContentToOss(this OrderOutitemMapper mapper)
        {
            SyncContentToOss(mapper.CadOrder);
        }

        /// <summary>
        /// Puts the bytes under folder with a fresh name and answers their url.
        /// </summary>
        public static string Put(string folder, byte[] data, string extension)
        {
            var url = Oss.BaseUrl + folder + "/" + Guid.NewGuid().ToString("N") + extension;
            using (var client = new HttpClient())
            {
                client.PutAsync(url, new ByteArrayContent(data)).Result.EnsureSuccessStatusCode();
            }
            return url;
        }
    }
}
