using System.Collections.Generic;

namespace Canvas
{
    public partial class DataModel
    {
        /// <summary>
        /// The pictures attached to the drawing (an order's annex photos), by their url.
        /// </summary>
        public List<GlassPatternInfo> GlassPattern { get; set; }

        public class GlassPatternInfo
        {
            public string url { get; set; }
        }
    }
}
