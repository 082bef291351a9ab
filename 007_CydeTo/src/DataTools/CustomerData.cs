namespace CydeTo.DataTools
{
    /// <summary>
    /// A customer (dealer) of the company.
    /// </summary>
    public partial class CustomerData
    {
        public int id { get; set; }
        public string name { get; set; }
        public string phone { get; set; }
        public string pinpai { get; set; }
        public string discount_json { get; set; }
        public int? customer_type_id { get; set; }
        public string type { get; set; }
        public System.Collections.Generic.List<UserData> AgencyAccounts { get; set; }
    }

    /// <summary>
    /// A kind of customer, with the days its orders take.
    /// </summary>
    public class CustomerType
    {
        public int id { get; set; }
        public string name { get; set; }
        public int? delivery_cycle { get; set; }
    }

    public class CompanyData
    {
        public int id { get; set; }
        public string name { get; set; }
    }

    public class CurrencyData
    {
        public int id { get; set; }
        public string name { get; set; }
        public double? exchange_rate { get; set; }
    }

    /// <summary>
    /// One named parameter of a group.
    /// </summary>
    public partial class ParamData
    {
        public int id { get; set; }
        public string group { get; set; }
        public string name { get; set; }
        public string value { get; set; }
    }

    public partial class DesignData
    {
        public int id { get; set; }
        public string name { get; set; }
        public string english { get; set; }
        public int? script_id { get; set; }
        public int? series_id { get; set; }
        public int? catelog_id { get; set; }
        public int? profile_solution_id { get; set; }
        public int? addon_solution_id { get; set; }
        public int? user_id { get; set; }
        public byte[] content { get; set; }
        public string content_url { get; set; }
        public string thumb_url { get; set; }
        public double? money { get; set; }
        public double? money_sum { get; set; }
        public double? discount { get; set; }
        public string discount_note { get; set; }
    }

    /// <summary>
    /// The end-user price of a script for a customer.
    /// </summary>
    public class ScriptMoneyEnduserData
    {
        public int id { get; set; }
        public int? script_id { get; set; }
        public int? customer_id { get; set; }
        public string name { get; set; }
        public double? price { get; set; }
    }
}

namespace CydeTo.DataTools
{
    public partial class CustomerData
    {
        public int Id => id;
    }
}

namespace CydeTo.DataTools
{
    public partial class CustomerData
    {
        /// <summary>
        /// A test customer's orders are not numbered by the solution's status rules.
        /// </summary>
        public bool IsTest { get; set; }
    }
}
