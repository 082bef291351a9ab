/*
 * Declares an internal contract that wires a subscriber object into a resolver and returns an
 * IDisposable, plus a public read-only Deny flag for shapers.
 */
using System;

namespace CydeTo.MemBus.Subscribing
{
    using System;
    using Setup;

    internal interface IAdapterServices
    {
        IDisposable WireUpSubscriber(ISubscriptionResolver subscriptionResolver, object subscriber);
    }
    public interface IDenyShaper
    {
        bool Deny { get; }
    }
}
