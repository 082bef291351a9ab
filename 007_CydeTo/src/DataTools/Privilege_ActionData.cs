/*
 * Gives the privilege action as an EnumOperatorPrivilegeType value, not as text.
 */
namespace CydeTo.DataTools
{
    public partial class Privilege_ActionData
    {
        public EnumOperatorPrivilegeType action { get; set; }
    }
}
