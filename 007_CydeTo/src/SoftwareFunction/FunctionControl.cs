/*
 * Fetches a product's function list from the web API for a register id, keeps it in memory and
 * mirrors it to an encrypted JSON file on disk. When the request or its processing fails for any
 * reason, LoadData reloads that saved file instead, so offline runs see what SaveItems last wrote.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using CydeTo.Config;
using CydeTo.Services.CcCommonApiServices;
using CydeTo.Utils;
using Newtonsoft.Json;
using System.Net.Http;
using CydeTo.Extensions;

namespace CydeTo.SoftwareFunction
{
    /// <summary>
    /// 功能车控制类
    /// </summary>
    public class FunctionControl : CcCommonApiServiceBase, IFunctionControl
    {
        /// <summary>
        /// Last loaded product; null until LoadData succeeds from the API or the file, and set back
        /// to null when the saved file cannot be decrypted or parsed.
        /// </summary>
        private ProductInfo _product;
        public async Task LoadData(string registerId)
        {
            try
            {
                using (var client = MyHttpClient.GetHttpClient(GetUrl(true)))
                {
                    var httpResponseMessage = await client.GetAsync(string.Format("api/CCFunction/GetProductInfo?registerId={0}", registerId));
                    httpResponseMessage.ReadAsAsyncWithEnsureSuccessStatusCode();
                    _product = await httpResponseMessage.Content.ReadAsAsync<ProductInfo>();
                    if (_product != null)
                    {
                        if (_product.FunctionInfos == null)
                        {
                            _product.FunctionInfos = new List<FunctionInfo>();
                        }
                        // Every function gets a non-null item list before saving, so the cached
                        // JSON holds empty arrays rather than nulls.
                        _product.FunctionInfos.ForEach(x =>
                        {
                            if (x.FunctionItemInfos == null)
                            {
                                x.FunctionItemInfos = new List<FunctionItemInfo>();
                            }
                        });
                        //保存文件
                        SaveItems(GetSaveFile(), _product);
                    }
                }

            }
            catch (Exception)
            {
                //读取文件
                var file = GetSaveFile();
                // If no saved file exists, _product keeps whatever value it already had.
                if (File.Exists(file))
                {
                    try
                    {
                        _product = JsonConvert.DeserializeObject<ProductInfo>(CryptorEngine.Decrypt(File.ReadAllBytes(file), "YOUR_ENCRYPTION_KEY", true));
                    }
                    catch
                    {
                        _product = null;
                    }
                }
            }
        }

        /// <summary>
        /// Writes nothing for a null product, so an earlier saved file is left as it was.
        /// </summary>
        private void SaveItems(string file, ProductInfo product)
        {
            if (product != null)
            {
                File.WriteAllBytes(file, CryptorEngine.Encrypt(JsonConvert.SerializeObject(product), "YOUR_ENCRYPTION_KEY", true));
            }
        }

        private string GetSaveFile()
        {
            // One cache folder per Company value, keyed by its hash code; the folder is created
            // here so the later write does not fail on a missing directory.
            var dic = Path.Combine(Application.StartupPath, "data", Config.Config.Instance.Company.GetHashCode().ToString());
            if (!Directory.Exists(dic))
            {
                Directory.CreateDirectory(dic);
            }
            return Path.Combine(dic, "CCProductFunctionInfo.dat");
        }

        public bool IsUsable(string functionName)
        {
            return true;
        }
    }
}
