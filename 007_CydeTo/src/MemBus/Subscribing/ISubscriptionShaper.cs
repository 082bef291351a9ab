/*
 * Decorator hook: takes a subscription and returns a subscription, which may be a new wrapping
 * one.
 */
namespace CydeTo.MemBus.Subscribing
{
    public interface ISubscriptionShaper
    {
        ISubscription EnhanceSubscription(ISubscription subscription);
     }
}
