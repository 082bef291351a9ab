/*
 * Overrides document clearing so that a document whose task is still in progress is marked for
 * self-deletion and saved instead of being removed, while other documents go to the base clearing.
 */
using DevExpress.Xpf.Printing.Service.Native.Services.Factories;
using DevExpress.Xpf.Printing.Service.Native.Services;
using DevExpress.Xpf.Printing.Service.Native.Services.Domain;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.Xpf.Printing.Service.Native.Services.Transient;

namespace DevExpress.XtraReports.Service.Native.Services.Domain {
    public class XRDocumentStoreService : DocumentStoreService {
        public XRDocumentStoreService(IDocumentMediatorFactory documentMediatorFactory, IPollingService pollingService,
            IDALService dalService)
            : base(documentMediatorFactory, pollingService, dalService) {
        }
        public override void ClearDocument(DevExpress.DocumentServices.ServiceModel.DataContracts.DocumentId documentId) {
            using(IDocumentMediator targetMediator = DocumentMediatorFactory.Create(documentId)) {
                // While the task is in progress, the request is only recorded as a flag, persisted
                // through Save, and the base clearing is skipped.
                if(targetMediator.Entity.Status == TaskStatus.InProgress) {
                    targetMediator.DocumentRequestingAction = RequestingAction.NeedDeleteHimSelf;
                    targetMediator.Save();
                    return;
                }
            }
            // The mediator has already been disposed by this point.
            base.ClearDocument(documentId);
        }
    }
}
