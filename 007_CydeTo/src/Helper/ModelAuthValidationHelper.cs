/*
 * Answers whether an authorization item is exempt from authorization control by looking it up in a
 * fixed set of four keys that is built on first use.
 */
using System;
using System.Collections.Generic;

namespace CydeTo.Helper
{
    public class ModelAuthValidationHelper
    {
        private static HashSet<string> _authKeys;

        /// <summary>
        /// 是否不受授权项控制
        /// </summary>
        /// <param name="auth">授权项</param>
        public static bool IsFreeAuth(string auth)
        {
            return AuthKeys.Contains(auth);
        }

        public static HashSet<string> AuthKeys
        {
            get
            {
                // The set is created on first access through ??. Matching is exact and
                // case-sensitive, so "productmgmt" is not exempt, and a null item returns false.
                return _authKeys ?? (_authKeys = new HashSet<string>
                {
                    "经销商审核",
                    "统计分析",
                    "CustomerMgmt",
                    "ProductMgmt"
                });
            }
        }
    }
}
