// Stand-in for the document mediator of the export service: only the members that the parts call.
using DevExpress.Xpo;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
namespace DevExpress.Xpf.Printing.Service.Native.Services.Transient {
    public partial class DocumentMediator : IDocumentMediator {
        readonly UnitOfWork session;
        public DocumentMediator(UnitOfWork session, StoredDocument entity) {
            this.session = session;
            Entity = entity;
        }
        public DocumentId Id { get { return Entity.Id; } }
        public StoredDocument Entity { get; private set; }
        public RequestingAction DocumentRequestingAction {
            get { return Entity.RequestingAction; }
            set { Entity.RequestingAction = value; }
        }
        public void Save() {
            session.Save(Entity);
        }
        public void Dispose() { }
    }
}
