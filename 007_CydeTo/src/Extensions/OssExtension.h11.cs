using System;
using System.Net.Http;
using CydeTo.DataTools;
using CydeTo.Extensions.OssApi;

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
