namespace CydeTo.DataTools
{
    /// <summary>
    /// How an order was made: drawn in the design editor, or entered from an order form.
    /// </summary>
    public enum OrderTypeNote
    {
        Design = 0,
        OrderFormExcel = 1,
        /// <summary>The order list's name of an order entered from an order form.</summary>
        订单详情页 = OrderFormExcel
    }
}
