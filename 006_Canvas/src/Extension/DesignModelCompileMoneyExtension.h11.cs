using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CydeTo.DataTools;

namespace Canvas.Extension
{
    public static partial class DesignModelCompileMoneyExtension
    {
        /// <summary>
        /// The end user's price lines of the order: the order script's price formulas over the whole
        /// drawing, evaluated as the end user's (报价【最终客户】). isAgent is kept for the callers.
        /// </summary>
        public static async Task<List<OutitemMoneyEndUserData>> CompileMoneyEndUser(this DesignModel designModel, CustomerData customerInfo, long scriptId,
            List<OrderAttrData> orderAttrs, int count, bool isAgent, List<OutitemBomData> outitemBomDatas, List<OutitemGlassData> outitemGlassDatas,
            List<OutitemAddonData> outitemAddonDatas)
        {
            var oitems = new List<OutitemMoneyEndUserData>();
            var script = await ScriptInfoDataHelper.GetScriptInfoById((int)scriptId, false);
            if (script == null || script.ScriptMonies == null)
                return oitems;
            var compiler = new Compiler();
            compiler.InitCustomerData(customerInfo);
            PrepareVarData(designModel, script, compiler, orderAttrs, null, outitemBomDatas, outitemGlassDatas, outitemAddonDatas);
            var moneys = script.ScriptMonies.OrderBy(m => m.priority).ToList();
            for (var i = 0; i < moneys.Count; i++)
            {
                var item = CompileAndOutputMoneyData(compiler, moneys[i], customerInfo, count, i, "", true) as OutitemMoneyEndUserData;
                if (item != null)
                    oitems.Add(item);
            }
            return oitems;
        }
    }
}
