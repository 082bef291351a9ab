using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Http;
using Canvas;
using Canvas.Extension;
using CydeTo.DataTools;
using CydeTo.Extensions.OssApi;

namespace DesignCenter.Design
{
    /// <summary>
    /// A template's drawing and its thumbnail, kept in the object store: their urls go into
    /// content_url and thumb_url.
    /// </summary>
    public static class DesignDataOssExtension
    {
        public static void UploadDesignImageToOss(this DesignData design, string folder)
        {
            if (design.content == null)
                return;
            using (Image image = CanvasExtension.GetWindowImage(design.content))
            using (var stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                design.thumb_url = Put(folder, stream.ToArray(), ".png");
            }
        }

        public static void SyncDesignContentToOss(this DesignData design)
        {
            if (design.content == null)
                return;
            design.content_url = Put("design_content", design.content, ".bin");
        }

        private static string Put(string folder, byte[] data, string extension)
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
