/*
 * Generic configuration step: an implementing class receives a setup object of type T and
 * configures it.
 */
namespace CydeTo.MemBus.Setup
{
    public interface ISetup<T>
    {
        void Accept(T setup);
    }
}
