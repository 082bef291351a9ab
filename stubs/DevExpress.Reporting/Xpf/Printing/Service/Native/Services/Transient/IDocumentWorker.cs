// Stand-in for the interface of that name: only the members that the parts call.
namespace DevExpress.Xpf.Printing.Service.Native.Services.Transient {
    public partial interface IDocumentWorker {
    }
}
