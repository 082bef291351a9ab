/*
 * Finds a customer's delivery cycle from the delivery_cycle of their customer type, falling back
 * to the current user's cc_defaultDueTime.
 */
using CydeTo.DataTools;
using CydeTo.DataTools.Loader;
using DevExpress.XtraRichEdit.Layout;
using System.Linq;

namespace CydeTo.Services
{
    public class DeliveryCycleHelper
    {
        public static int GetDeliveryCycle(int customerId)
        {
            var customer = DataLoaderFactory.Instance.Customers.Items.FirstOrDefault(x => x.id == customerId);


            // An unknown id or a blank type skips the type lookup.
            if (customer == null || string.IsNullOrWhiteSpace(customer.type))
            {
                return Program.CurrentUserEntity.Parameters.cc_defaultDueTime;
            }
            
            var customerTypeLoader = DataLoaderFactory.Instance.GetLoader<CustomerType>();
            // Types are matched by name against the customer's type string, and the first match
            // wins. A match with a null delivery_cycle also falls through to the default.
            var customerType = customerTypeLoader.Items.FirstOrDefault(x => x.name == customer.type);
            if(customerType != null && customerType.delivery_cycle != null)
            {
                return (int)customerType.delivery_cycle;
            }

            return Program.CurrentUserEntity.Parameters.cc_defaultDueTime;
        }
    }
}
