// Stand-in for the mediator factory of the export service: only the members that the parts call.
using System.Linq;
using DevExpress.Xpo;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.Xpf.Printing.Service.Native.Services.Transient;
namespace DevExpress.Xpf.Printing.Service.Native.Services.Factories {
    public partial class DocumentMediatorFactory : IDocumentMediatorFactory {
        readonly IDALService dalService;
        public DocumentMediatorFactory(IDALService dalService) {
            this.dalService = dalService;
        }
        public IDocumentMediator Create(DocumentId documentId) {
            UnitOfWork session = dalService.CreateUnitOfWork();
            StoredDocument entity = session.Query<StoredDocument>().FirstOrDefault(x => documentId.Equals(x.Id)) ?? new StoredDocument { Id = documentId };
            return new DocumentMediator(session, entity);
        }
    }
}
