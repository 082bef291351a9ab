namespace DesignCenter.OrderNavigator.Order
{
    /// <summary>
    /// Where an order list is used: the contracts, or production management.
    /// </summary>
    public enum UsingCase
    {
        OrderGroup,
        Productionmgmt
    }
}
