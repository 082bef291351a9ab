namespace CydeTo.DataTools
{
    /// <summary>
    /// The operation a privilege action grants (Privilege_ActionData.action).
    /// </summary>
    public enum EnumOperatorPrivilegeType
    {
        None = 0,
        AddPendingOrderToBuffer,
        ModifyPendingOrder,
        ModifyPendingAgentOrder,
        SeeAmountBeforeSave,
        ModifyAmount
    }
}
