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

namespace DesignCenter.Helper
{
    public static partial class CCOrderServices
    {
        /// <summary>
        /// The pending orders read whole from the server, for the reports.
        /// </summary>
        public static async Task<List<CCOrderData>> GetBomItems(List<CCOrderData> orders)
        {
            var result = new List<CCOrderData>();
            foreach (var order in orders)
            {
                result.Add(await MyHttpClient.GetAsyncData2<CCOrderData>(string.Format("api/CCOrder/Getcc_order/{0}", order.id)));
            }
            return result;
        }

        /// <summary>
        /// Makes an order of each pending order, in the pending order's contract.
        /// </summary>
        public static Task BatchOrder(List<int> ccOrderIds)
        {
            return MyHttpClient.PostAsJsonAsync<List<OrderData>>("api/CCOrder/BatchOrder", ccOrderIds, true);
        }

        /// <summary>
        /// Makes an order of each pending order, in a new contract of the same customer.
        /// </summary>
        public static Task BatchOrderWithNewGroup(List<int> ccOrderIds)
        {
            return MyHttpClient.PostAsJsonAsync<List<OrderData>>("api/CCOrder/BatchOrderWithNewGroup", ccOrderIds, true);
        }
    }
}
