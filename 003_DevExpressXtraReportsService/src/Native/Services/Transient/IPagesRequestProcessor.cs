/*
 * Handles page requests for a document from its printing system, coordinating through a duplex
 * wait handle.
 */
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.Service.Native.Services.Transient {
    public interface IPagesRequestProcessor {
        void Process(PrintingSystemBase printingSystem, DocumentId documentId, IDuplexEventWaitHandle waitHandle);
    }
}
