/*
 * Uploads a design's data to the object store through OssExtension.Put and keeps the returned urls
 * on the design. UploadDesignImageToOss renders the content to a PNG picture in the given folder
 * and sets thumb_url from it. SyncDesignContentToOss uploads the content itself under
 * design_content with a .bin extension and sets content_url. A null content leaves both urls as
 * they were.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Canvas;
using Canvas.Extension;
using CydeTo.DataTools;
using CydeTo.Extensions;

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
                // The picture is encoded as PNG in memory, and those bytes are what gets uploaded.
                image.Save(stream, ImageFormat.Png);
                design.thumb_url = OssExtension.Put(folder, stream.ToArray(), ".png");
            }
        }

        public static void SyncDesignContentToOss(this DesignData design)
        {
            if (design.content == null)
                return;
            design.content_url = OssExtension.Put("design_content", design.content, ".bin");
        }
    }
}
