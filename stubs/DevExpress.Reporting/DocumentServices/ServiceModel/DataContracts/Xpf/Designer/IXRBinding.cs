// Stand-in for the binding interface of that name: only the members that the parts call.
namespace DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer {
    public partial interface IXRBinding {
        string DataMember { get; }
    }
}
