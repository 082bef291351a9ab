namespace CydeTo.DataTools
{
    public partial class OutitemMoneyData
    {
        /// <summary>
        /// The script line the money line comes from; two money lines of one script line are one charge.
        /// </summary>
        public int? sequence_number { get; set; }

        /// <summary>
        /// The line at the end user's prices.
        /// </summary>
        public OutitemMoneyEndUserData ToCustomerDesignMoneyEnduserData()
        {
            return new OutitemMoneyEndUserData { id = id, order_id = order_id, script_money_id = script_money_id, name = name,
                enable_condition = enable_condition, price = price, quantity = quantity, discount = discount, money = money,
                count = count, is_auto = is_auto, sequence_number = sequence_number, tip = price + "*" + quantity };
        }
    }

    public partial class OutitemMoneyEndUserData
    {
        /// <summary>
        /// How the money comes about (price*quantity).
        /// </summary>
        public string tip { get; set; }
    }
}
