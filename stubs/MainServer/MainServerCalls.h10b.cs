// The main server's calls of the order list whose meaning isn't the generic REST one: the cost
// lines of an order (or of a design order, asked for by its negated id) replaced by the ones sent.
using Newtonsoft.Json.Linq;

namespace MainServer
{
    public partial class Program
    {
        private static void AddCostCalls()
        {
            Calls["PUT OutitemMoney/PutMoneyCost"] = (data, call, id) =>
            {
                int orderId = int.Parse(id);
                var costs = (JArray)call.Json;
                var holder = orderId > 0 ? Find(Records(data, "Orders"), id) : Find(Records(data, "CCOrder"), (-orderId).ToString());
                if (holder == null)
                {
                    return null;
                }
                holder[orderId > 0 ? "outitem_cost" : "OutitemCosts"] = costs;
                return costs;
            };
        }
    }
}
