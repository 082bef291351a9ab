/*
 * Resolver contract: Add stores a subscription and returns a bool, and GetSubscriptionsFor returns
 * the subscriptions that apply to one message.
 */
namespace CydeTo.MemBus
{
    using System.Collections.Generic;

    public interface ISubscriptionResolver
    {
        IEnumerable<ISubscription> GetSubscriptionsFor(object message);
        bool Add(ISubscription subscription);
    }
}
