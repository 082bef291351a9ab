using System.Collections.Generic;
using System.Threading.Tasks;
using CydeTo;
using CydeTo.DataTools;

namespace DesignCenter.Helper
{
    /// <summary>
    /// Order calls the order screens share.
    /// </summary>
    public static partial class CCOrderServices
    {
        /// <summary>
        /// The orders read whole from the server, with their designs and material lists, for the
        /// optimizer and the reports.
        /// </summary>
        public static async Task<List<OrderData>> GetBomItems(List<OrderData> orders)
        {
            var result = new List<OrderData>();
            foreach (var order in orders)
            {
                result.Add(await MyHttpClient.GetAsyncData2<OrderData>(string.Format("api/Orders/GetOrderInfoByid/{0}", order.id)));
            }
            return result;
        }
    }
}
