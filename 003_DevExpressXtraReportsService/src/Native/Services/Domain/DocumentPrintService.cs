/*
 * Starts, stops and reports on print jobs for built documents, and returns the finished print
 * output. StartPrint makes a new PrintId and asks a document printer from the factory to prepare
 * pages under it. The other calls reload the job's stored state by that id through a print
 * mediator, fault when nothing is stored, and dispose the mediator when the call ends.
 */
using System.IO;
using System.ServiceModel;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.Utils;
using DevExpress.Xpf.Printing.Service.Native.Services.Transient;
using DevExpress.XtraReports.Service.Native.Services.Factories;
using DevExpress.XtraReports.Service.Native.Services.Transient;
namespace DevExpress.XtraReports.Service.Native.Services.Domain {
    /// <summary>
    /// Print jobs of built documents, each under a new id.
    /// </summary>
    public class DocumentPrintService : IDocumentPrintService {
        readonly IPrintFactory printFactory;
        public DocumentPrintService(IPrintFactory printFactory) {
            Guard.ArgumentNotNull(printFactory, "printFactory");
            this.printFactory = printFactory;
        }
        /// <summary>
        /// A mediator created in Load mode whose Entity is null means no job is stored under this
        /// id, so callers get a fault instead of a null reference.
        /// </summary>
        IPrintMediator LoadOrFault(PrintId printId) {
            IPrintMediator mediator = printFactory.CreatePrintMediator(printId, MediatorInitialization.Load);
            if(mediator.Entity == null)
                throw new FaultException("There is no such print job");
            return mediator;
        }
        public PrintId StartPrint(DocumentId documentId, PageCompatibility compatibility) {
            PrintId printId = PrintId.GenerateNew();
            printFactory.CreateDocumentPrinter().PreparePages(documentId, printId, compatibility);
            return printId;
        }
        public void StopPrint(PrintId printId) {
            // This call only writes the flag back with Save; it does not wait for the job to halt.
            using(IPrintMediator mediator = LoadOrFault(printId)) {
                mediator.ShouldStop = true;
                mediator.Save();
            }
        }
        public PrintStatus GetPrintStatus(PrintId printId) {
            using(IPrintMediator mediator = LoadOrFault(printId))
                return new PrintStatus { Status = mediator.Entity.Status, Fault = mediator.Fault };
        }
        public Stream GetPrintDocument(PrintId printId) {
            using(IPrintMediator mediator = LoadOrFault(printId)) {
                // Content is offered only once the status is Complete. A job still running, a
                // faulted job, or a complete job with no content all end in the same fault.
                Stream content = mediator.Entity.Status == TaskStatus.Complete ? mediator.Content : null;
                if(content == null)
                    throw new FaultException(ReportServiceMessages.NoPrintDocument);
                return content;
            }
        }
    }
}
