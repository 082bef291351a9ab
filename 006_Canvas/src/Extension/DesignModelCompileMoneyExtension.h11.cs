using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CydeTo.DataTools;

namespace Canvas.Extension
{
    public static partial class DesignModelCompileMoneyExtension
    {
        /// <summary>
        /// The end user's price lines of the order: the order's price lines (CompileMoney) as the end
        /// user's. isAgent is kept for the callers.
        /// </summary>
        public static async Task<List<OutitemMoneyEndUserData>> CompileMoneyEndUser(this DesignModel designModel, CustomerData customerInfo, long scriptId,
            List<OrderAttrData> orderAttrs, int count, bool isAgent, List<OutitemBomData> outitemBomDatas, List<OutitemGlassData> outitemGlassDatas,
            List<OutitemAddonData> outitemAddonDatas)
        {
            var moneys = await designModel.CompileMoney(customerInfo, scriptId, orderAttrs, count, outitemBomDatas, outitemGlassDatas, outitemAddonDatas);
            return moneys.Select(m => new OutitemMoneyEndUserData
            {
                id = m.id,
                script_money_id = m.script_money_id,
                name = m.name,
                enable_condition = m.enable_condition,
                price = m.price,
                quantity = m.quantity,
                discount = m.discount,
                money = m.money,
                count = m.count,
                is_auto = m.is_auto,
                product_id = m.product_id
            }).ToList();
        }
    }
}
