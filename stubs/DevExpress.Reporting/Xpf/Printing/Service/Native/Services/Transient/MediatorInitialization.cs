// Stand-in for the enum of that name: only the members that the parts call.
namespace DevExpress.Xpf.Printing.Service.Native.Services.Transient {
    public enum MediatorInitialization {
        Create,
        Load
    }
}
