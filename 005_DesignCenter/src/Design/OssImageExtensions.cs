/*
 * Uploads an order's pictures through OssExtension.Put into the given folder and keeps the
 * returned urls. The order's content is rendered to a PNG picture for thumb_url. Each glass row's
 * image bytes are uploaded as they are, with a .png extension, and the url goes into glass_file.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Canvas.Extension;
using CydeTo.DataTools;
using CydeTo.Extensions;

namespace DesignCenter.Design
{
    /// <summary>
    /// An order's pictures kept in the object store: the window's picture goes into thumb_url, each
    /// glass row's picture into its glass_file.
    /// </summary>
    public static class OssImageExtensions
    {
        public static void UploadWindowImageToOss(this CCOrderData order, string folder)
        {
            // Null or empty content leaves thumb_url as it was.
            if (order.content == null || order.content.Length == 0)
                return;
            using (Image image = CanvasExtension.GetWindowImage(order.content))
            using (var stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                order.thumb_url = OssExtension.Put(folder, stream.ToArray(), ".png");
            }
        }

        public static void UploadGlassImageToOss(this List<OutitemGlassData> glasses, string folder)
        {
            foreach (var glass in glasses)
            {
                // Rows without image bytes keep their glass_file, and the list itself must not be
                // null.
                if (glass.image != null && glass.image.Length > 0)
                {
                    glass.glass_file = OssExtension.Put(folder, glass.image, ".png");
                }
            }
        }
    }
}
