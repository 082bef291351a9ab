using System.Collections.Generic;
using CydeTo.DataTools;

namespace Canvas.MyDrawTools
{
    // 订单信息用到的框的款式(脚本)、订单属性与窗号
    public partial class Frame
    {
        public int? ScriptId { get; set; }

        public List<OrderAttrData> OrderAttrs { get; set; }

        public int WindowIndex { get; set; }
    }
}
