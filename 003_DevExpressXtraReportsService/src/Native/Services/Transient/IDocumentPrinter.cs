/*
 * Worker that prepares a built document's pages for the print job named by a PrintId, in the
 * requested page compatibility.
 */
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.Xpf.Printing.Service.Native.Services.Transient;

namespace DevExpress.XtraReports.Service.Native.Services.Transient {
    public interface IDocumentPrinter : IDocumentWorker {
        void PreparePages(DocumentId documentId, PrintId printId, PageCompatibility compatibility);
    }
}
