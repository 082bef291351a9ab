/*
 * Extension contract with paired Attach and Remove calls against a target of type T.
 */
namespace CydeTo.MemBus.Support
{
    public interface IServicesExtension<T>
    {
        void Attach(T target);
        void Remove(T target);
    }
}
