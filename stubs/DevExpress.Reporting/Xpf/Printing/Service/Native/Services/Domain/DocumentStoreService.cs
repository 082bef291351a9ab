// Stand-in for the document store of the export service (kept in memory): only the members that the parts call.
using System.Collections.Concurrent;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.XtraPrinting;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.Xpf.Printing.Service.Native.Services.Factories;
using DevExpress.Xpf.Printing.Service.Native.Services.Transient;
namespace DevExpress.Xpf.Printing.Service.Native.Services.Domain {
    public partial class DocumentStoreService {
        readonly ConcurrentDictionary<DocumentId, Document> documents = new ConcurrentDictionary<DocumentId, Document>();
        readonly IDALService dalService;
        public DocumentStoreService(IDocumentMediatorFactory documentMediatorFactory, IPollingService pollingService, IDALService dalService) {
            DocumentMediatorFactory = documentMediatorFactory;
            this.dalService = dalService;
        }
        protected IDocumentMediatorFactory DocumentMediatorFactory { get; private set; }
        public virtual void AddDocument(DocumentId documentId, Document document) {
            documents[documentId] = document;
        }
        public virtual Document GetDocument(DocumentId documentId) {
            Document document;
            documents.TryGetValue(documentId, out document);
            return document;
        }
        public virtual void ClearDocument(DocumentId documentId) {
            Document document;
            documents.TryRemove(documentId, out document);
            UnitOfWork session = dalService.CreateUnitOfWork();
            session.Delete(session.Query<StoredDocument>().Where(x => documentId.Equals(x.Id)).ToList());
        }
    }
}
