/*
 * One line of a sale order, linked by sale_order_id: name, color, count, unit, price and decimal
 * money, plus group code and customer text.
 */
namespace CydeTo.DataTools
{
	public class CCSaleOrderItemData
	{
		public int id { get; set; }

		public int sale_order_id { get; set; }

		public string name { get; set; }

		public string color { get; set; }

		public double count { get; set; }

		public string unit { get; set; }

		public double price { get; set; }

		public decimal money { get; set; }
		/// <summary>
		/// 村级审核页选中项
		/// </summary>
		public bool isSelected{ get; set; }

		public string groupcode{ get; set; }

		public string customer{ get; set; }
	}
}
