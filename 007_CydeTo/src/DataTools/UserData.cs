namespace CydeTo.DataTools
{
    /// <summary>
    /// A user of the company.
    /// </summary>
    public class UserData
    {
        public int id { get; set; }
        public string username { get; set; }
        public string password { get; set; }
        public string phone { get; set; }
        public string role { get; set; }
        public int? customer_id { get; set; }
        public string ucenter_phone { get; set; }
        public int? ucenter_id { get; set; }
    }

    /// <summary>
    /// A right that a role holds.
    /// </summary>
    public partial class Privilege_ActionData
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string action_code { get; set; }
        public int? role_id { get; set; }
        public int? Priority { get; set; }
    }
}
