using System.Reflection;

namespace CydeTo.Services.CcCenterService
{
    public static class CenterFunctionKeyExtension
    {
        /// <summary>
        /// The key its CenterFunctionKeyAttribute names, else the member's name.
        /// </summary>
        public static string GetFunctionKey(this CenterFunctionKey key)
        {
            var attr = typeof(CenterFunctionKey).GetField(key.ToString())?.GetCustomAttribute<CenterFunctionKeyAttribute>();
            return attr != null ? attr.Key : key.ToString();
        }
    }
}
