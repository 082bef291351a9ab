/*
 * Receives, as a params array, the subscription shapers for one configured message match.
 */
namespace CydeTo.MemBus.Setup
{
    using Subscribing;

    public interface IConfigureSubscription
    {
        void ShapeOutwards(params ISubscriptionShaper[] shapers);
    }
}
