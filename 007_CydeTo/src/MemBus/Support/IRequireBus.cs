/*
 * Lets a component be handed an IBus instance through a single AddBus call.
 */
namespace CydeTo.MemBus.Support
{
    public interface IRequireBus
    {
        void AddBus(IBus bus);
    }
}
