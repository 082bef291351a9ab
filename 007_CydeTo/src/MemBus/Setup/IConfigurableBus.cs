/*
 * Bus setup surface that adds publishing configuration and service registration on top of
 * subscriber configuration.
 */
namespace CydeTo.MemBus.Setup
{
    public interface IConfigurableBus : IConfigurableSubscriber
    {
        void ConfigurePublishing(System.Action<IConfigurablePublishing> configure);
        void AddService<T>(T service);
    }
}
