/*
 * A plain data record for one product: id, name, price, amount, count, description, remark and a
 * default flag, with no logic of its own.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;


namespace CydeTo.DataTools
{
    public class ProductData
    {
        #region property
        public int id { get; set; }
        public string name { get; set; }
        public double price { get; set; }
        public double amount { get; set; }
        public int count { get; set; }
        public string description { get; set; }
        public string remark { get; set; }
        public Boolean is_default { get; set; }
        #endregion
    }
}
