/*
 * Subscription setup with three entry points, each taking shapers as a params array: default
 * shapers, shapers for messages that match a MessageInfo predicate, and shapers applied when a
 * subscription is created.
 */
using System;

namespace CydeTo.MemBus.Setup
{
    using Subscribing;

    public interface IConfigurableSubscribing
    {
        void DefaultShapeOutwards(params ISubscriptionShaper[] shapers);
        void MessageMatch(Func<MessageInfo, bool> match, Action<IConfigureSubscription> configure);
        void ApplyOnNewSubscription(params ISubscriptionShaper[] shapers);
    }
}
