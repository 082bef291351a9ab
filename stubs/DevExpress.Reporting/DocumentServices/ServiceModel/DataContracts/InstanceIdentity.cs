// Stand-in for the data contract of that name: only the members that the parts call.
using System.Runtime.Serialization;
namespace DevExpress.DocumentServices.ServiceModel.DataContracts {
    [DataContract]
    [KnownType(typeof(ReportNameIdentity))]
    public abstract partial class InstanceIdentity {
    }
}
