using System.Collections.Generic;

namespace CydeTo.DataTools
{
    public partial class GlassData
    {
        /// <summary>
        /// 按条件的售价：第一条成立的售价代替 sale_price
        /// </summary>
        public List<GlassSaleData> cc_glass_sale { get; set; }
    }

    public class GlassSaleData
    {
        public int id { get; set; }
        public string condition { get; set; }
        public double sale { get; set; }
    }
}
