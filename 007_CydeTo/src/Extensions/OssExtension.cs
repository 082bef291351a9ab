using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Threading.Tasks;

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
