/*
 * Extends IServices with extensions typed for TARGET, a Replace method that returns TARGET, and a
 * way to clone the context.
 */
namespace CydeTo.MemBus.Support
{
    public interface IServices<TARGET> : IServices
    {
        void AddExtension<T>(T @extension) where T : IServicesExtension<TARGET>;
        void RemoveExtension<T>() where T : IServicesExtension<TARGET>;
        TARGET Replace<T>(T @object);
        TARGET CloneContext();
    }
}
