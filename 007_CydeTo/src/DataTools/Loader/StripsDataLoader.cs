/*
 * Loads strip template records and then downloads each one's thumbnail image after the load. Any
 * image wider or taller than 1800 pixels is scaled so its longer side is 1800 and the aspect ratio
 * is kept. The download runs in the background after AfterLoad returns, so items appear first and
 * their image fields fill in later.
 */
using CydeTo.Extensions;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace CydeTo.DataTools.Loader
{
    public class StripsDataLoader : BaseDataLoader<StripTemplateData>
    {
        /// <summary>
        /// Upper bound in pixels for the longer side of a stored thumbnail.
        /// </summary>
        private const int MAX_WIDTH = 1800;

        protected override Task<List<StripTemplateData>> LoadInternal()
        {
            return LoadInternal($"api/Strips/GetStripData?searchText={""}");
        }

        protected override void AfterLoad(List<StripTemplateData> items)
        {
            base.AfterLoad(items);

            // LoadImages is started without being awaited, so AfterLoad returns before any image
            // is downloaded.
            LoadImages(items);
        }

        /// <summary>
        /// 下载图片
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        private async Task LoadImages(List<StripTemplateData> items)
        {

            // Loops over a copy of the list, so the loop does not enumerate the caller's list
            // across the awaits.
            foreach (var stripTemplateData in items.ToList())
            {
                Trace.TraceInformation("Load image {0}", stripTemplateData.thumb_url);
                // Any exception while fetching or resizing one item is swallowed by the empty
                // catch, which leaves that item's image unset and moves on to the next.
                try
                {
                    // Only absolute URLs starting with "http" are fetched; empty or other values
                    // are skipped.
                    if (!string.IsNullOrEmpty(stripTemplateData.thumb_url) && stripTemplateData.thumb_url.StartsWith("http"))
                    {
                        var image = await Extensions.OssExtension.GetStripImageFromUrl(stripTemplateData.thumb_url, true);
                        if (image != null)
                        {
                            // Landscape or square case with integer math, e.g. 3600x2400 becomes
                            // 1800 x (2400*1800/3600) = 1800x1200.
                            if (image.Width >= image.Height && image.Width > MAX_WIDTH)
                            {
                                stripTemplateData.image = image.ResizeImage(MAX_WIDTH, image.Height * MAX_WIDTH / image.Width);
                                // The downloaded image is disposed here because only the resized
                                // one is stored on the item.
                                image.Dispose();
                            }
                            else if (image.Height > image.Width && image.Height > MAX_WIDTH)
                            {
                                // Portrait case, e.g. 1000x4000 becomes (1000*1800/4000) x 1800 =
                                // 450x1800.
                                stripTemplateData.image = image.ResizeImage(image.Width * MAX_WIDTH / image.Height, MAX_WIDTH);
                                image.Dispose();
                            }
                            else
                            {
                                // Images within bounds are stored as downloaded and not disposed,
                                // since the item now holds them.
                                stripTemplateData.image = image;
                            }
                        }
                    }
                }
                catch { }
            }
        }
    }
}
