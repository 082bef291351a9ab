/*
 * Holds one colour surcharge row: its id, the series it belongs to, the colour name and the
 * amount. The class has no logic.
 */
namespace CydeTo.DataTools
{
    /// <summary>
    /// 色系的颜色报价：系列里一种颜色加的价
    /// </summary>
    public class CCColorMoneySolution
    {
        public int id { get; set; }
        public int series_id { get; set; }
        public string color_name { get; set; }
        public double money { get; set; }
    }
}
