/*
 * An attribute for fields that tags each one with a function key and an optional display name.
 */
using System;

namespace CydeTo.Services.CcCenterService
{

    /// <summary>
    /// 中心服务 - 定义
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class CenterFunctionKeyAttribute : Attribute
    {
        public string Key { get; private set; }

        public string Name { get; private set; }

        /// <summary>
        /// funcName defaults to null, which leaves Name null.
        /// </summary>
        public CenterFunctionKeyAttribute(string functionKey, string funcName = null)
        {
            Key = functionKey;
            Name = funcName;
        }
    }
}
