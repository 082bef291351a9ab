/*
 * Gives typed access to the data lists that DataLoaderFactory's shared loaders hold. Each
 * LoaderDataHelper subclass exposes its loader's Items as a static list, so every instance and
 * caller sees the same list, and LoadData on any instance fills it. Failures never escape
 * LoadData; they are reported through the OnErrorOccurred event. CustomerPinPaiHelper and
 * ScriptInfoDataHelper fetch through MyHttpClient and keep their own static caches. The lookup
 * helpers at the end search the loaded solution lists by id.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;

namespace CydeTo.DataTools
{
    /// <summary>
    /// A helper over the shared loader of T: LoadData fills it (unless it is loaded and no reload is forced)
    /// and tells how it went through OnLoadDataCompleted or OnErrorOccurred.
    /// </summary>
    public abstract class LoaderDataHelper<T>
    {
        public event Action OnLoadDataCompleted;
        public event Action<Exception> OnErrorOccurred;

        /// <summary>
        /// Fetched from the factory on every access, so it always reflects the current
        /// registration. GetLoader throws KeyNotFoundException for an unregistered T, and the
        /// static list properties read this outside any try.
        /// </summary>
        protected static IDataLoader<T> Loader => DataLoaderFactory.Instance.GetLoader<T>();

        /// <summary>
        /// forceLoad is passed straight to the loader, which decides whether to reload. A failure
        /// goes to OnErrorOccurred and is dropped when nobody has subscribed. The completed event
        /// fires only after a load that raised nothing.
        /// </summary>
        public async Task LoadData(bool forceLoad = false)
        {
            try
            {
                await Loader.Load(forceLoad);
                OnLoadDataCompleted?.Invoke();
            }
            catch (Exception ex)
            {
                OnErrorOccurred?.Invoke(ex);
            }
        }
    }

    public class ProductTypeHelper : LoaderDataHelper<ProductType>
    {
        /// <summary>
        /// Static, so the list is the loader's own Items, shared by every helper instance and every
        /// caller.
        /// </summary>
        public static List<ProductType> ProductTypes => Loader.Items;
    }

    public class ProductSeriesHelper : LoaderDataHelper<ProductSeriesData>
    {
        public static List<ProductSeriesData> ProductSeries => Loader.Items;
    }

    public partial class ProfileSolutionHelper : LoaderDataHelper<ProfileSolutionData>
    {
        public static List<ProfileSolutionData> ProfileSolutionDatas => Loader.Items;
    }

    public partial class AddonSolutionHelper : LoaderDataHelper<AddonSolutionData>
    {
        public static List<AddonSolutionData> AddonSolutionDatas => Loader.Items;
    }

    public class CustomerDataHelper : LoaderDataHelper<CustomerData>
    {
        public static List<CustomerData> CustomerDatas => Loader.Items;
    }

    public class ProfileDataHelper : LoaderDataHelper<ProfileData>
    {
        public static List<ProfileData> ProfileDatas => Loader.Items;
    }

    public class ProfileItemDataHelper : LoaderDataHelper<ProfileItemData>
    {
        public static List<ProfileItemData> ProfileItemDatas => Loader.Items;
    }

    public class ScriptMoneyTypeHelper : LoaderDataHelper<CCScriptMoneyTypeData>
    {
        public static List<CCScriptMoneyTypeData> ScriptMoneyTypes => Loader.Items;
    }

    /// <summary>
    /// The brands of the company's customers (api/Customer/GetcustomerPinPai, or an agency's with ?agencyId=).
    /// With loadImage, each brand's logo is fetched as well.
    /// </summary>
    public class CustomerPinPaiHelper
    {
        private readonly bool _loadImage;
        /// <summary>
        /// Static and paired with CustomerPinPai: the shared list is reused only while it came from
        /// the same url. A call with another url fetches again and replaces the list for every
        /// helper.
        /// </summary>
        private static string _lastUrl;

        public CustomerPinPaiHelper(bool loadImage)
        {
            _loadImage = loadImage;
        }

        /// <summary>
        /// The brands of the last load, shared by every helper.
        /// </summary>
        public static List<CustomerPinPai> CustomerPinPai { get; set; }

        /// <summary>
        /// The brands this helper loaded.
        /// </summary>
        public List<CustomerPinPai> CustomerPinPaiData { get; private set; }

        public event Action OnLoadDataCompleted;
        public event Action<Exception> OnErrorOccurred;

        public async Task LoadData(string url = "api/Customer/GetcustomerPinPai", bool forceLoad = false)
        {
            try
            {
                // Example: a load of the default url, then a load with ?agencyId=, fetches twice.
                // A later default-url load fetches a third time, because _lastUrl now holds the
                // agency url.
                if (forceLoad || CustomerPinPai == null || _lastUrl != url)
                {
                    // A null response becomes an empty list, so CustomerPinPai is still set and
                    // later calls with the same url skip the fetch.
                    var brands = await MyHttpClient.GetAsyncData2<List<CustomerPinPai>>(url) ?? new List<CustomerPinPai>();
                    if (_loadImage)
                    {
                        foreach (var brand in brands)
                        {
                            // Each logo is fetched in its own try. A failed fetch leaves that
                            // brand without an image, and the loop carries on with the next brand
                            // instead of failing the whole load.
                            try
                            {
                                if (!string.IsNullOrEmpty(brand.logo_path))
                                    brand.image = await Extensions.OssExtension.GetImageFromUrl(brand.logo_path);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    // Assigned only after every logo has been handled, and before _lastUrl is set.
                    // A failure earlier leaves the old list and url in place, which also keeps
                    // them matched.
                    CustomerPinPai = brands;
                    _lastUrl = url;
                }
                // Copies the reference, so this helper's data and the shared static point to the
                // same list object.
                CustomerPinPaiData = CustomerPinPai;
                OnLoadDataCompleted?.Invoke();
            }
            catch (Exception ex)
            {
                OnErrorOccurred?.Invoke(ex);
            }
        }
    }

    public class AddonDataHelper : LoaderDataHelper<AddonData>
    {
        public static List<AddonData> AddonDatas => Loader.Items;
    }

    public class AddonSolutionItemHelper : LoaderDataHelper<AddonSolutionItemData>
    {
        public static List<AddonSolutionItemData> AddonSolutionItemDatas => Loader.Items;
    }

    public class GlassDataHelper : LoaderDataHelper<GlassData>
    {
        public static List<GlassData> GlassDatas => Loader.Items;
    }

    public class OrderFormatDataHelper : LoaderDataHelper<OrderFormatData>
    {
        public static List<OrderFormatData> OrderFormatDatas => Loader.Items;

        /// <summary>
        /// The image as PNG bytes; null for no image.
        /// </summary>
        public byte[] ImageToBytes(System.Drawing.Image image)
        {
            // A null image gives null. Any other image is encoded as PNG whatever its source
            // format. ToArray copies the bytes out before the stream is disposed.
            if (image == null)
                return null;
            using (var stream = new System.IO.MemoryStream())
            {
                image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                return stream.ToArray();
            }
        }
    }

    /// <summary>
    /// Scripts with all their parts (api/Scripts/GetScriptInfoData), each fetched once.
    /// </summary>
    public partial class ScriptInfoDataHelper
    {
        /// <summary>
        /// Static and never cleared here, so every fetched script stays in it and is shared by all
        /// callers.
        /// </summary>
        public static ScriptInfoDataList ScriptInfoDatas { get; } = new ScriptInfoDataList();

        /// <summary>
        /// The script with the id, from the ones fetched before unless forceLoad; null when there is none.
        /// </summary>
        public static async Task<ScriptInfoData> GetScriptInfoById(int? id, bool forceLoad = false)
        {
            if (id == null)
                return null;
            // Entries with a null Script are skipped, so they can never be returned as a match.
            var cached = ScriptInfoDatas.Find(s => s.Script != null && s.Script.id == id);
            if (cached != null && !forceLoad)
                return cached;
            var item = await MyHttpClient.GetAsyncData2<ScriptInfoData>("api/Scripts/GetScriptInfoData?scriptId=" + id);
            // A null fetch falls back to the cached entry, or to null when there was none. So
            // forceLoad never discards a script already held.
            if (item == null)
                return cached;
            // Swaps out the old entry, if any, for the fresh one, which goes to the end of the
            // list.
            ScriptInfoDatas.Remove(cached);
            ScriptInfoDatas.Add(item);
            return item;
        }
    }
}

namespace CydeTo.DataTools
{
    public partial class ProfileSolutionHelper
    {
        public ProfileSolutionData GetProfileSolutionById(int id)
        {
            // Returns null when the list is null or no solution has the id. With duplicate ids,
            // the first one in list order wins.
            return ProfileSolutionDatas == null ? null : ProfileSolutionDatas.FirstOrDefault(p => p.id == id);
        }
    }

    public partial class AddonSolutionHelper
    {
        public AddonSolutionData GetAddonSolutionById(int id)
        {
            return AddonSolutionDatas == null ? null : AddonSolutionDatas.FirstOrDefault(p => p.id == id);
        }
    }
}
