/*
 * Adds the data that pricing reads from a frame: a serialized style script id, the order
 * attributes, and the series id, which is 0 while no Series is set.
 */
using System.Collections.Generic;
using CydeTo.DataTools;
using ProtoBuf;

namespace Canvas.MyDrawTools
{
    // 报价用到的框的款式(脚本)、系列与订单属性
    public partial class Frame
    {
        [ProtoMember(22)]
        public int? ScriptId { get; set; }

        public List<OrderAttrData> OrderAttrs { get; set; } = new List<OrderAttrData>();

        public int SeriesId
        {
            get { return Series == null ? 0 : Series.id; }
        }
    }
}
