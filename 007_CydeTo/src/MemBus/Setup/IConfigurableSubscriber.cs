/*
 * Subscriber setup contract: configure subscribing through a callback, register an extra resolver,
 * or add a ready-made subscription directly.
 */
namespace CydeTo.MemBus.Setup
{
    public interface IConfigurableSubscriber
    {
        void ConfigureSubscribing(System.Action<IConfigurableSubscribing> configure);
        void AddResolver(ISubscriptionResolver resolver);
        void AddSubscription(ISubscription subscription);
    }
}
