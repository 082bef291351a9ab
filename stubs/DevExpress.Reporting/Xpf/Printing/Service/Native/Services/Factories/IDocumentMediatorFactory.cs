// Stand-in for the interface of that name: only the members that the parts call.
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.Xpf.Printing.Service.Native.Services.Transient;
namespace DevExpress.Xpf.Printing.Service.Native.Services.Factories {
    public partial interface IDocumentMediatorFactory {
        IDocumentMediator Create(DocumentId documentId);
    }
}
