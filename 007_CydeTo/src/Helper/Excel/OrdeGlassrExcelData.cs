/*
 * Holds one glass cutting row whose captions are in English. Every property, width, height and
 * count included, is a string, so any arithmetic on them needs parsing first.
 */
using System.ComponentModel;

namespace CydeTo.Helper.Excel
{
    /// <summary>
    /// 订单玻璃原始工单表
    /// </summary>
    public class OrdeGlassrExcelData
    {
		[Description("Order Id")]
		public string order_id { get; set; }
		
		[Description("Partwidth")]
		public string glass_width { get; set; }

		[Description("Part Height")]
		public string glass_height { get; set; }

		/// <summary>
		/// The caption cutqty maps to the count property, which is held as text.
		/// </summary>
		[Description("cutqty")]
		public string count { get; set; }

		[Description("customer")]
		public string customer { get; set; }

		[Description("PaerMemo")]
		public string PaerMemo { get; set; }

        [Description("Technic")]
        public string Technic { get; set; }

        [Description("Window")]
        public string Window { get; set; }

    }
}
