/*
 * Lets a component receive an IServices container through a single AddServices call.
 */
namespace CydeTo.MemBus.Support
{
    public interface IRequireServices
    {
        void AddServices(IServices svc);
    }
}
