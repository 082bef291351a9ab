/*
 * End user of a customer, with name, mobile, address, brand and an external id, linked to the
 * customer entity.
 */
namespace CydeTo.DataTools
{
    public class CCCustomerEndUser
    {
        public int id { get; set; }
        public int customer_id { get; set; }
        public string name { get; set; }
        public string mobile { get; set; }
        public string address { get; set; }
        public string third_part_id { get; set; }
        public string brand { get; set; }
        public virtual CustomerData customer { get; set; }
    }
}
