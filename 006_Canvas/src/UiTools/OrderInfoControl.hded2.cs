using System.Collections.Generic;
using System.Threading.Tasks;
using CydeTo.DataTools;

namespace Canvas.UiTools
{
    public partial class OrderInfoControl
    {
        /// <summary>Selects the product and shows the given attributes instead of its format.</summary>
        public async Task SetProduct(int? scriptId, List<OrderAttrData> orderAttrs)
        {
            await SelectByScriptId(scriptId, orderAttrs);
        }
    }
}
