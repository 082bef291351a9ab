using System.Collections.Generic;

namespace CydeTo.DataTools
{
    /// <summary>
    /// A brand of the material mall.
    /// </summary>
    public class BrandData
    {
        public int id { get; set; }
        public string name { get; set; }
        public string logo { get; set; }
    }

    /// <summary>
    /// The mall's page of brands.
    /// </summary>
    public class LsBrandData
    {
        public List<BrandData> data { get; set; }
    }

    /// <summary>
    /// A supplier that a mall user buys from.
    /// </summary>
    public class SupplierData
    {
        public int id { get; set; }
        public string name { get; set; }
        public string phone { get; set; }
    }

    /// <summary>
    /// A customer's account balance.
    /// </summary>
    public class CCCustomerAccount
    {
        public int id { get; set; }
        public int? customer_id { get; set; }
        public double? balance { get; set; }
    }
}
