/*
 * Keeps one shared loader per data type, in a singleton. The private constructor registers every
 * loader once, when Instance is first built: most are a DataLoader<T> given the server path of
 * their list, and a few are dedicated loader classes. GetLoader<T> looks a loader up by type and
 * casts it back, so every helper and caller asking for one T gets the same loader and the same
 * item list.
 */
using System;
using System.Collections.Generic;
using CydeTo.DataTools.Loader;

namespace CydeTo.DataTools
{
    /// <summary>
    /// One shared loader per data type, each getting its list from the main server.
    /// </summary>
    public class DataLoaderFactory
    {
        /// <summary>
        /// The constructor is private, so this is the only instance, and all registrations live in
        /// it.
        /// </summary>
        public static DataLoaderFactory Instance { get; } = new DataLoaderFactory();

        /// <summary>
        /// Keyed by the element type. Values are stored as the non-generic IDataLoader and cast
        /// back in GetLoader.
        /// </summary>
        private readonly Dictionary<Type, IDataLoader> _loaders = new Dictionary<Type, IDataLoader>();

        private DataLoaderFactory()
        {
            // A later Register call for the same type replaces an earlier one, so order only
            // matters for duplicates. The first four entries and CCColorLoader are dedicated
            // loader classes rather than DataLoader<T> with a path.
            Register(new ProfileSolutionDataLoader());
            Register(new ProfileSolutionItemRelationDataLoader());
            Register(new ScriptGlassDesignLoader());
            Register(new StripsDataLoader());
            Register(new DataLoader<ProfileData>("api/CCProfile/Getcc_profile"));
            Register(new DataLoader<ProfileSolutionItemData>("api/CCProfileSolutionItem/Getcc_profile_solution_item"));
            Register(new DataLoader<AddonSolutionData>("api/CCAddonSolution/Getcc_addon_solution"));
            Register(new DataLoader<ProductType>("api/CCProductType/Getcc_product_type"));
            Register(new DataLoader<PendingOrderProcess>("api/PendingOrderProcess/GetPendingOrderProcess"));
            Register(new DataLoader<ProductSeriesData>("api/CCProductSeries/Getcc_product_series"));
            Register(new DataLoader<ProfileItemData>("api/CCProfileItem/Getcc_profile_item"));
            Register(new DataLoader<CCBar>("api/CCBar/Getcc_bar"));
            Register(new DataLoader<CCScriptMoneyTypeData>("api/CCScriptMoneyType/Getcc_script_money_type"));
            Register(new DataLoader<ScriptData>("api/Scripts/GetScriptData"));
            Register(new DataLoader<ScriptGroupData>("api/Scripts/GetScriptGroupData"));
            Register(new DataLoader<ScriptSolutionRelation>("api/ScriptSolutionRelation/GetScriptSolutionRelation"));
            Register(new DataLoader<CustomerData>("api/Customer/Getcustomer"));
            Register(new DataLoader<CustomerType>("api/CustomerType/GetCustomerType"));
            Register(new DataLoader<ParamData>("api/Param/Getparam"));
            Register(new DataLoader<CcHoleSetting>("api/CCHoleSetting/Getcc_hole_setting"));
            Register(new DataLoader<FixtureDeviceData>("api/CCFixtureDevice/Getcc_fixture_device"));
            Register(new DataLoader<GlassData>("api/CCGlass/Getcc_glass"));
            Register(new DataLoader<AddonData>("api/CCAddon/Getcc_addon"));
            Register(new CCColorLoader());
            Register(new DataLoader<OrderFormatData>("api/OrderForm/Getorder_format"));
            Register(new DataLoader<AddonRelationData>("api/CCAddonRelation/Getcc_addon_relation"));
            Register(new DataLoader<AddonProfileRelationData>("api/CCAddonProfileRelation/Getcc_addon_profile_relation"));
            Register(new DataLoader<AddonSolutionItemData>("api/CCAddonSolutionItem/Getcc_addon_solution_item"));
            Register(new DataLoader<GlassDesignData>("api/CCGlassDesign/Getcc_glass_design"));
            Register(new DataLoader<StripAddoData>("api/Strips/GetStripAddonData"));
            Register(new DataLoader<StripGlassData>("api/Strips/GetStripGlassData"));
            Register(new DataLoader<CCGlassType>("api/CCGlassType/Getcc_glass_type"));
            Register(new DataLoader<GlassValidation>("api/CCGlass/GetValidations"));
            Register(new DataLoader<CCLockSolutionItem>("api/CCLockSolutionItem/Getcc_lock_solution_item"));
            Register(new DataLoader<CCLeafLockSolutionItem>("api/CCLeafLockSolutionItem/Getcc_leaf_lock_solution_item"));
            Register(new DataLoader<CCGlassSolutionItem>("api/CCGlassSolutionItem/Getcc_glass_solution_item"));
            Register(new DataLoader<GasketData>("api/CCGasket/Getcc_gasket"));
            Register(new DataLoader<CCProcessCostData>("api/CCProcessCost/Getcc_process_cost"));
        }

        /// <summary>
        /// Sets the loader of T, in place of the one registered before.
        /// </summary>
        public void Register<T>(IDataLoader<T> loader)
        {
            // Replaces without any warning. Every later GetLoader<T> call returns the new loader,
            // while anyone holding the old reference keeps it.
            _loaders[typeof(T)] = loader;
        }

        public IDataLoader<T> GetLoader<T>()
        {
            IDataLoader loader;
            // An unregistered type throws rather than yielding null, so a missing registration
            // fails at the first lookup.
            if (!_loaders.TryGetValue(typeof(T), out loader))
                throw new KeyNotFoundException("No data loader for " + typeof(T).Name);
            // The cast holds because Register<T> only stores an IDataLoader<T> under typeof(T).
            return (IDataLoader<T>)loader;
        }

        /// <summary>
        /// Shortcuts that look their loader up anew on every access.
        /// </summary>
        public IDataLoader<ProfileData> Profile => GetLoader<ProfileData>();

        public IDataLoader<CustomerData> Customers => GetLoader<CustomerData>();

        public IDataLoader<ProductType> ProductType => GetLoader<ProductType>();
    }
}
