/*
 * Sale order header: code fields, an optional customer id with a name, decimal money and double
 * weight, the creator and creation time, a soft-delete flag and its item lines.
 */
using System;
using System.Collections.Generic;

namespace CydeTo.DataTools
{
	public class CCSaleOrderData
	{
		public int id { get; set; }
		public string fid { get; set; }
		public string f_code { get; set; }
		public int? customer_id { get; set; }
		public string customer_name { get; set; }
		public decimal money { get; set; }
		public double weight { get; set; }
		public DateTime create_time { get; set; }
		public int create_by { get; set; }
		public bool is_deleted { get; set; }
		public List<CCSaleOrderItemData> cc_sale_item { get; set; }
	}
}
