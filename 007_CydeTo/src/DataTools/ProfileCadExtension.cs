using System;
using System.IO;
using System.Net.Http;
using CydeTo.DataTools;
using CydeTo.Extensions.OssApi;

namespace CydeTo.Extensions
{
    /// <summary>
    /// A profile's section drawing: the .dxf the profile editor writes under folder/code.dxf beside the
    /// program, and its copy in the object store under the same folder.
    /// </summary>
    public static class ProfileCadExtension
    {
        public static string GetCadFile(this ProfileData profile, string folder)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder, profile.code + ".dxf");
        }

        /// <summary>
        /// Where the profile's drawing stands in the object store.
        /// </summary>
        public static string GetCadUrl(this ProfileData profile, string folder)
        {
            return Oss.BaseUrl + folder + "/" + Uri.EscapeDataString(profile.code + ".dxf");
        }

        /// <summary>
        /// Uploads the profile's drawing, when it has one, and keeps its url in content.
        /// </summary>
        public static void UploadCadImageToOss(this ProfileData profile, string folder)
        {
            var file = profile.GetCadFile(folder);
            if (!File.Exists(file))
                return;
            var url = profile.GetCadUrl(folder);
            using (var client = new HttpClient())
            using (var stream = File.OpenRead(file))
            {
                client.PutAsync(url, new StreamContent(stream)).Result.EnsureSuccessStatusCode();
            }
            profile.content = url;
        }
    }
}
