// Stand-in for the enum of that name: only the members that the report service calls.
namespace DevExpress.Xpf.Printing.Service.Native.Services.Transient {
    public enum RequestingAction {
        None,
        Stop,
        NeedDeleteHimSelf
    }
}
