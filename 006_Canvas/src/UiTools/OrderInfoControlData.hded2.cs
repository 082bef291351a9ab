using System;
using System.Collections.Generic;
using CydeTo.DataTools;

namespace Canvas.UiTools
{
    public partial class OrderInfoControlData
    {
        public int? brand_id { get; set; }
        /// <summary>True while only the frame is drawn (no sashes or glass priced yet).</summary>
        public bool isFraming { get; set; }
        public double? money { get; set; }
        public double? cost { get; set; }
        public List<OutitemBomData> outitem_bom { get; set; }
        public List<OutitemAddonData> outitem_addons { get; set; }
        public List<OutitemGlassData> outitem_glasss { get; set; }
    }
}
