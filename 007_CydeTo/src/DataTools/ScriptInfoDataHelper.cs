using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CydeTo.DataTools
{
    public partial class ScriptInfoDataHelper
    {
        /// <summary>
        /// The fields of a contract: the order formats that belong to no script.
        /// </summary>
        public static async Task<List<OrderFormatData>> GetOrderFormatByFog(bool forceLoad)
        {
            await new OrderFormatDataHelper().LoadData(forceLoad);
            return OrderFormatDataHelper.OrderFormatDatas.Where(f => f.script_id == null).ToList();
        }
    }
}
