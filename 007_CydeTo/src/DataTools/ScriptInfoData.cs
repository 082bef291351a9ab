using System.Collections.Generic;

namespace CydeTo.DataTools
{
    public partial class ScriptInfoData
    {
        public List<ScriptProcessStepPriceData> ScriptProcessStepPriceData { get; set; }

        /// <summary>
        /// The price lines at the end user's prices: generic ones, and those of one customer (customer_id).
        /// </summary>
        public List<EndUserScriptMoneyData> EndUserScriptMoneys { get; set; } = new List<EndUserScriptMoneyData>();
    }

    /// <summary>
    /// A price line of a script at the end user's prices; with a customer_id it is that customer's own.
    /// </summary>
    public class EndUserScriptMoneyData : ScriptMoneyData
    {
        public int? customer_id { get; set; }

        public ScriptMoneyData ToScriptMoneyData()
        {
            return new ScriptMoneyData { id = id, name = name, Variable = Variable, price = price, quantity = quantity, print_condition = print_condition,
                tag = tag, calc_method = calc_method, priority = priority, note = note };
        }
    }
}
