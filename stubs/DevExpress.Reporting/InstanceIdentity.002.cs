// Stand-in for DevExpress `DevExpress.DocumentServices.ServiceModel.DataContracts.InstanceIdentity`: only the members that the parts call.
using System.Runtime.Serialization;

namespace DevExpress.DocumentServices.ServiceModel.DataContracts {
    [DataContract]
    public abstract partial class InstanceIdentity { }
}
