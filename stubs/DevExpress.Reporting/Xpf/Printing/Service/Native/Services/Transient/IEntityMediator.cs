// Stand-in for the interface of that name: only the members that the report service calls.
namespace DevExpress.Xpf.Printing.Service.Native.Services.Transient {
    public partial interface IEntityMediator<TId, TEntity> {
        TId Id { get; }
        TEntity Entity { get; }
        void Save();
    }
}
