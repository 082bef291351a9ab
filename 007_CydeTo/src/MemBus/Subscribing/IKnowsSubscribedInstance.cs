/*
 * Exposes the subscribed object instance as a read-only property.
 */
namespace CydeTo.MemBus.Subscribing
{
    public interface IKnowsSubscribedInstance
    {
        object Instance { get; }
    }
}
