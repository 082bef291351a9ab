// Stand-in for the enum of that name: only the members that the parts call.
namespace DevExpress.DocumentServices.ServiceModel.DataContracts {
    public enum TaskStatus {
        InProgress,
        Complete,
        Fault
    }
}
