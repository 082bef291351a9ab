using System.Collections.Generic;
using CydeTo.DataTools;

namespace Canvas
{
    public partial class DrawingLayer
    {
        /// <summary>The order attributes of a design with no frame, kept with its layer.</summary>
        public List<OrderAttrData> OrderAttrs { get; set; } = new List<OrderAttrData>();
    }
}
