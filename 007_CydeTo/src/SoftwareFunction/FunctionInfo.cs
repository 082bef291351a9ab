/*
 * Describes one function of a product with its sub-items, as read from the API and from the local
 * cache.
 */
using System;
using System.Collections.Generic;

namespace CydeTo.SoftwareFunction
{
    /// <summary>
    /// 功能
    /// </summary>
    public class FunctionInfo
    {
        public int id { get; set; }
        public string name { get; set; }
        public FunctionType type { get; set; }
        public DateTime market_time { get; set; }
        public string note { get; set; }

        /// <summary>
        /// Backing list for FunctionItemInfos; the getter creates an empty list on demand, so
        /// reading never yields null even after null is assigned.
        /// </summary>
        private List<FunctionItemInfo> _functionItemInfos;
        public List<FunctionItemInfo> FunctionItemInfos
        {
            get
            {
                return _functionItemInfos ?? (_functionItemInfos = new List<FunctionItemInfo>());
            }
            set
            {
                _functionItemInfos = value;
            }
        }
    }
}
