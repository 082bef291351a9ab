// Stand-in for the document store of the export service (stored documents are a renderer's output): only the members that the report service calls.
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.Xpf.Printing.Service.Native.Services.Factories;
namespace DevExpress.Xpf.Printing.Service.Native.Services.Domain {
    public partial class DocumentStoreService {
        public DocumentStoreService(IDocumentMediatorFactory documentMediatorFactory, IPollingService pollingService, IDALService dalService) {
            DocumentMediatorFactory = documentMediatorFactory;
        }
        protected IDocumentMediatorFactory DocumentMediatorFactory { get; private set; }
        public virtual void ClearDocument(DocumentId documentId) {
        }
    }
}
