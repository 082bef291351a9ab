using System.Collections.Generic;
using System.Linq;
using CydeTo.DataTools;

namespace CydeTo
{
    /// <summary>
    /// The signed-in user as the parts see it: its record, the company's parameters, the rights of
    /// its role, and the dealer (agency) it belongs to, if any.
    /// </summary>
    public class UserEntity
    {
        public UserData User { get; set; }

        public ParameterData Parameters { get; set; }

        public List<Privilege_ActionData> PrivilegeActionList { get; set; }

        /// <summary>
        /// The customer (dealer) the user works for; null for the factory's own staff.
        /// </summary>
        public CustomerData Agency { get; set; }

        public CompanyData Company { get; set; }

        /// <summary>
        /// A factory that takes the orders of its dealers on their behalf.
        /// </summary>
        public bool IsProxyFactory { get; set; }

        public string UISkin { get; set; }

        public int id { get { return User.id; } }

        public string name { get { return User.username; } }

        public bool IsAdmin { get { return User.role == "管理员"; } }

        public bool IsAgent { get { return Agency != null; } }

        /// <summary>
        /// Loads the user of this name, the parameters and its role's rights from the main server.
        /// </summary>
        public static async System.Threading.Tasks.Task<UserEntity> Load(string userName)
        {
            var users = await MyHttpClient.GetAsyncData<List<UserData>>("api/User/GetUser?username=" + System.Uri.EscapeDataString(userName));
            var user = users.FirstOrDefault();
            if (user == null)
            {
                throw new KeyNotFoundException(userName);
            }
            var entity = new UserEntity
            {
                User = user,
                Parameters = await MyHttpClient.GetAsyncData<ParameterData>("api/Users/GetLoginAuthParameter"),
                PrivilegeActionList = await MyHttpClient.GetAsyncData2<List<Privilege_ActionData>>(string.Format("api/Role/GetPrivilegeActionByRole?rolename={0}", user.role)),
                Company = new CompanyData { name = Config.Config.Instance.Company },
            };
            if (user.customer_id > 0)
            {
                var customers = DataLoaderFactory.Instance.Customers;
                await customers.Load(false);
                entity.Agency = customers.Items.FirstOrDefault(c => c.id == user.customer_id);
            }
            return entity;
        }
    }
}
