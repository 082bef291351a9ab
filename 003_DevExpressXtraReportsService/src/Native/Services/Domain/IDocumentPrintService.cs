/*
 * Domain layer for printing: StartPrint turns a built document's DocumentId into a PrintId that
 * the stop, status and output methods take.
 */
using System.IO;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
namespace DevExpress.XtraReports.Service.Native.Services.Domain {
    public interface IDocumentPrintService {
        PrintId StartPrint(DocumentId documentId, PageCompatibility compatibility);
        void StopPrint(PrintId printId);
        PrintStatus GetPrintStatus(PrintId printId);
        Stream GetPrintDocument(PrintId printId);
    }
}
