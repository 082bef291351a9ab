using System;
using System.Collections.Generic;
using System.Threading.Tasks;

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

        protected static IDataLoader<T> Loader => DataLoaderFactory.Instance.GetLoader<T>();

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
        public static List<ProductType> ProductTypes => Loader.Items;
    }

    public class ProductSeriesHelper : LoaderDataHelper<ProductSeriesData>
    {
        public static List<ProductSeriesData> ProductSeries => Loader.Items;
    }

    public class ProfileSolutionHelper : LoaderDataHelper<ProfileSolutionData>
    {
        public static List<ProfileSolutionData> ProfileSolutionDatas => Loader.Items;
    }

    public class AddonSolutionHelper : LoaderDataHelper<AddonSolutionData>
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
                if (forceLoad || CustomerPinPai == null || _lastUrl != url)
                {
                    var brands = await MyHttpClient.GetAsyncData2<List<CustomerPinPai>>(url) ?? new List<CustomerPinPai>();
                    if (_loadImage)
                    {
                        foreach (var brand in brands)
                        {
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
                    CustomerPinPai = brands;
                    _lastUrl = url;
                }
                CustomerPinPaiData = CustomerPinPai;
                OnLoadDataCompleted?.Invoke();
            }
            catch (Exception ex)
            {
                OnErrorOccurred?.Invoke(ex);
            }
        }
    }
}
