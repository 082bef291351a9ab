namespace CydeTo.DataTools
{
    /// <summary>
    /// How an order was made: drawn in the design editor, or entered from an order form.
    /// </summary>
    public enum OrderTypeNote
    {
        Design = 0,
        OrderFormExcel = 1
    }
}
