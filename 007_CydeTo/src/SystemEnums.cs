/*
 * Distinguishes agency from factory clients, and factory login from order operations.
 */
namespace CydeTo
{
    public enum ClientType
    {
        Agency = 0,
        Factory,
    }

    public enum FactoryOperation
    {
        Login = 0,
        Order = 1
    }
}
