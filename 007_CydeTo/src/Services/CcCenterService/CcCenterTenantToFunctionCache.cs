/*
 * Stores per-function permission results in a file-backed cache under ./cache/tenant/functions/,
 * keyed by function key. Set writes entries with a three-day expiry. The static GetByKey reads
 * them and builds a default result with the configured registerId when nothing suitable is cached.
 * The removal helpers create their own cache objects over the same directory rather than using
 * Instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CydeTo.Caching;
using CydeTo.Config;
using CydeTo.Services.CcCenterService.DTO;

namespace CydeTo.Services.CcCenterService
{

    /// <summary>
    /// 租户功能权限缓存
    /// </summary>
    public class CcCenterTenantToFunctionCache : FileCache<CheckFunctionOutput>
    {
        /// <summary>
        /// Created on the first read of Instance and then shared by Clean and GetByKey.
        /// </summary>
        private static CcCenterTenantToFunctionCache _instance;

        public CcCenterTenantToFunctionCache() : base("./cache/tenant/functions/") { }

        public static CcCenterTenantToFunctionCache Instance
        {
            get { return _instance ?? (_instance = new CcCenterTenantToFunctionCache()); }
        }

        public bool Contains(string functionKey)
        {
            return base.Contains(functionKey);
        }

        public static void Clean()
        {
            Instance.CleanCache();
        }

        public void Set(string functionKey, CheckFunctionOutput data)
        {
            // Removing first means a repeated Set replaces both the old value and its expiry.
            if (Contains(functionKey))
            {
                Remove(functionKey);
            }
            // The expiry is fixed at three days after this call, measured in UTC.
            base.Add(functionKey, data, DateTimeOffset.UtcNow.AddDays(3));
        }

        public void Remove(string functionKey)
        {
            base.Remove(functionKey);
        }


        public static void RemoveById(string functionKey)
        {
            try
            {
                // Any exception from construction or removal is swallowed, so this method never
                // throws.
                new CcCenterTenantToFunctionCache().Remove(functionKey);
            }
            catch
            {
            }
        }

        public static void RemoveByIds(IEnumerable<string> functionKeys)
        {
            var centerTenantToFieldCache = new CcCenterTenantToFunctionCache();
            // Distinct skips repeated keys, so each key is removed once.
            foreach (var id in functionKeys.Distinct())
            {
                centerTenantToFieldCache.Remove(id);
            }
        }

        /// <summary>
        /// 根据 functionKey 获取功能权限
        /// </summary>
        /// <param name="functionKey"></param>
        /// <returns></returns>
        public static CheckFunctionOutput GetByKey(string functionKey)
        {
            // An empty cache gives a Type 0 result for any key.
            if (Instance.GetCount() == 0)
            {
                return new CheckFunctionOutput { FunctionKey = functionKey, Type = 0, RegisterId = Config.Config.Instance.registerId };
            }
            // If the cache has entries but none for this key, the result is Type 1; the stored
            // value is returned only when it is present.
            if (Instance.Get(functionKey) == null)
            {
                return new CheckFunctionOutput { FunctionKey = functionKey, Type = 1, RegisterId = Config.Config.Instance.registerId };
            }
            return Instance.Get(functionKey) as CheckFunctionOutput;
        }
    }
}
