/*
 * Top-level product record returned by the API and written to the encrypted cache, holding its
 * functions.
 */
using System;
using System.Collections.Generic;

namespace CydeTo.SoftwareFunction
{

    /// <summary>
    /// 产品
    /// </summary>
    public class ProductInfo
    {
        public int id { get; set; }
        public string name { get; set; }
        public bool enable { get; set; }
        public DateTime start_time { get; set; }
        public string note { get; set; }

        private List<FunctionInfo> _functionmInfos;
        public List<FunctionInfo> FunctionInfos
        {
            get
            {
                // Creates the list on first read, so a null set through the setter becomes an
                // empty list on the next get.
                return _functionmInfos ?? (_functionmInfos = new List<FunctionInfo>());
            }
            set
            {
                _functionmInfos = value;
            }
        }
    }
}
