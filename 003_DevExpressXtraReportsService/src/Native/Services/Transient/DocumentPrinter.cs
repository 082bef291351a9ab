/*
 * Builds a print job for a stored document. PreparePages opens a mediator for the print id and
 * lets every print interceptor see the document. It then renders each page through the build
 * service and passes the rendered pages to the interceptors. Finally it serializes the page array
 * into the mediator's content and marks the job Complete, or marks it Fault with the exception's
 * message if anything throws. The mediator is saved once before the work and once after it.
 */
using System;
using System.IO;
using System.Linq;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.Utils;
using DevExpress.Xpf.Printing.Service.Native.Services;
using DevExpress.Xpf.Printing.Service.Native.Services.Transient;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Service.Extensions;
using DevExpress.XtraReports.Service.Native.Services.Domain;
using DevExpress.XtraReports.Service.Native.Services.Factories;
namespace DevExpress.XtraReports.Service.Native.Services.Transient {
    /// <summary>
    /// Renders every page of a built document as XAML for printing and stores them, serialized
    /// together, as the print job's content. A stop asked for between pages ends the job unfinished.
    /// </summary>
    public class DocumentPrinter : IDocumentPrinter {
        readonly IPrintFactory printFactory;
        readonly IDocumentBuildService documentBuildService;
        readonly IXRExtensionsFactory extensionsFactory;
        readonly XRDocumentStoreService documentStoreService;
        readonly ISerializationService serializationService;
        public DocumentPrinter(IPrintFactory printFactory, IDocumentBuildService documentBuildService, IXRExtensionsFactory extensionsFactory, XRDocumentStoreService documentStoreService, ISerializationService serializationService) {
            Guard.ArgumentNotNull(printFactory, "printFactory");
            Guard.ArgumentNotNull(documentBuildService, "documentBuildService");
            Guard.ArgumentNotNull(extensionsFactory, "extensionsFactory");
            Guard.ArgumentNotNull(documentStoreService, "documentStoreService");
            Guard.ArgumentNotNull(serializationService, "serializationService");
            this.printFactory = printFactory;
            this.documentBuildService = documentBuildService;
            this.extensionsFactory = extensionsFactory;
            this.documentStoreService = documentStoreService;
            this.serializationService = serializationService;
        }
        public void PreparePages(DocumentId documentId, PrintId printId, PageCompatibility compatibility) {
            using(IPrintMediator mediator = printFactory.CreatePrintMediator(printId, MediatorInitialization.Create)) {
                // The first save comes before any lookup or rendering, so the job's record is
                // saved even when the work below returns early or fails.
                mediator.Save();
                try {
                    Document document = documentStoreService.GetDocument(documentId);
                    if(document == null)
                        throw new InvalidOperationException("There is no such document");
                    foreach(IDocumentPrintInterceptor interceptor in extensionsFactory.GetDocumentPrintInterceptors())
                        interceptor.InvokeBefore(document);
                    // There is one slot per page, and page i comes from GetPage(documentId, i,
                    // compatibility), so a PageCount of 3 yields pages 0, 1 and 2 in that order. A
                    // PageCount of 0 gives an empty array, which is still serialized and marked
                    // Complete.
                    string[] pages = new string[document.PageCount];
                    for(int i = 0; i < pages.Length; i++) {
                        // ShouldStop is checked only between pages. Returning here skips the
                        // content, the status change and the second save, so the job keeps the
                        // status it was first saved with.
                        if(mediator.ShouldStop)
                            return;
                        pages[i] = documentBuildService.GetPage(documentId, i, compatibility);
                    }
                    // The after-interceptors get the array itself before it is serialized, so
                    // entries they change end up in the stored content.
                    foreach(IDocumentPrintInterceptor interceptor in extensionsFactory.GetDocumentPrintInterceptors())
                        interceptor.InvokeAfter(pages);
                    mediator.Content = new MemoryStream(serializationService.Serialize(pages));
                    mediator.Entity.Status = TaskStatus.Complete;
                } catch(Exception e) {
                    mediator.Entity.Status = TaskStatus.Fault;
                    mediator.Fault = new ServiceFault { Message = e.Message };
                }
                mediator.Save();
            }
        }
    }
}
