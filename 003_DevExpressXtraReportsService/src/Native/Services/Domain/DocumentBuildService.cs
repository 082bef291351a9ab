/*
 * Serves the document side of a report. StartBuild begins a build under a new id. StopBuild and
 * GetBuildStatus work through a document mediator for that id, and the page methods read the
 * stored document from XRDocumentStoreService and export its pages as XAML. Status and stop
 * requests live on the mediator's entity, while page counts come from the stored document, so
 * status reports zero pages until a document is stored.
 */
using System.IO;
using System.Linq;
using System.ServiceModel;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.Utils;
using DevExpress.Xpf.Printing.Service.Native.Services;
using DevExpress.Xpf.Printing.Service.Native.Services.Factories;
using DevExpress.Xpf.Printing.Service.Native.Services.Transient;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraPrinting.XamlExport;
using DevExpress.XtraReports.Service.Native.Services.Factories;
using DevExpress.XtraReports.Service.Native.Services.Transient;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Service.Native.Services.Domain {
    /// <summary>
    /// Builds documents under new ids and serves their status and their pages as XAML.
    /// </summary>
    public class DocumentBuildService : IDocumentBuildService {
        readonly IDocumentBuildFactory documentBuildFactory;
        readonly IDocumentMediatorFactory documentMediatorFactory;
        readonly IPrintingSystemConfigurationService printingSystemConfigurationService;
        readonly IExportFactory exportFactory;
        readonly ISerializationService serializationService;
        readonly XRDocumentStoreService documentStoreService;
        /// <summary>
        /// Every dependency is checked for null before any is stored.
        /// </summary>
        public DocumentBuildService(IDocumentBuildFactory documentBuildFactory, IDocumentMediatorFactory documentMediatorFactory, IPrintingSystemConfigurationService printingSystemConfigurationService, IExportFactory exportFactory, ISerializationService serializationService, XRDocumentStoreService documentStoreService) {
            Guard.ArgumentNotNull(documentBuildFactory, "documentBuildFactory");
            Guard.ArgumentNotNull(documentMediatorFactory, "documentMediatorFactory");
            Guard.ArgumentNotNull(printingSystemConfigurationService, "printingSystemConfigurationService");
            Guard.ArgumentNotNull(exportFactory, "exportFactory");
            Guard.ArgumentNotNull(serializationService, "serializationService");
            Guard.ArgumentNotNull(documentStoreService, "documentStoreService");
            this.documentBuildFactory = documentBuildFactory;
            this.documentMediatorFactory = documentMediatorFactory;
            this.printingSystemConfigurationService = printingSystemConfigurationService;
            this.exportFactory = exportFactory;
            this.serializationService = serializationService;
            this.documentStoreService = documentStoreService;
        }
        public DocumentId StartBuild(XtraReport report, ReportConfiguration reportConfiguration) {
            // The id is made before building and returned to the caller, who uses it to poll
            // status and fetch pages.
            DocumentId documentId = DocumentId.GenerateNew();
            printingSystemConfigurationService.EnableDocumentBuildImageUrlResolving(report.PrintingSystem);
            IDocumentBuilder builder;
            // Only creating the builder is serialized on the factory's SyncRoot; Build itself runs
            // outside the lock.
            lock(documentBuildFactory.SyncRoot)
                builder = documentBuildFactory.CreateDocumentBuilder();
            builder.Build(documentId, report, reportConfiguration);
            return documentId;
        }
        /// <summary>
        /// Throws a FaultException unless the build is in progress. Otherwise it records a Stop
        /// request on the mediator and saves it, without calling the builder here.
        /// </summary>
        public void StopBuild(DocumentId documentId) {
            using(IDocumentMediator mediator = documentMediatorFactory.Create(documentId)) {
                if(mediator.Entity.Status != TaskStatus.InProgress)
                    throw new FaultException(ReportServiceMessages.DocumentIsNotInProgress);
                mediator.DocumentRequestingAction = RequestingAction.Stop;
                mediator.Save();
            }
        }
        public BuildStatus GetBuildStatus(DocumentId documentId) {
            using(IDocumentMediator mediator = documentMediatorFactory.Create(documentId)) {
                // The stored document can be absent while the entity already has a status, which
                // gives PageCount 0. A fault message is wrapped in a ServiceFault, and no message
                // gives null.
                Document document = documentStoreService.GetDocument(documentId);
                return new BuildStatus {
                    Status = mediator.Entity.Status,
                    PageCount = document != null ? document.PageCount : 0,
                    Fault = mediator.Entity.Fault != null ? new ServiceFault { Message = mediator.Entity.Fault } : null
                };
            }
        }
        /// <summary>
        /// Shared by GetPage and GetDocumentData so that an unknown id becomes a FaultException for
        /// the client.
        /// </summary>
        Document GetDocumentOrFault(DocumentId documentId) {
            Document document = documentStoreService.GetDocument(documentId);
            if(document == null)
                throw new FaultException("There is no such document");
            return document;
        }
        public string GetPage(DocumentId documentId, int pageIndex, PageCompatibility compatibility) {
            Document document = GetDocumentOrFault(documentId);
            IXamlPagesExporter exporter = exportFactory.CreateXamlPagesExporter();
            // Only Silverlight maps to Silverlight XAML; any other value gives WPF.
            exporter.Compatibility = compatibility == PageCompatibility.Silverlight ? XamlCompatibility.Silverlight : XamlCompatibility.WPF;
            using(MemoryStream stream = new MemoryStream()) {
                // Each call makes its own exporter and stream, so page requests share no exporter
                // state.
                exporter.Export(document, pageIndex, stream);
                return stream.GetUTF8String();
            }
        }
        /// <summary>
        /// The pages are serialized together as one string array.
        /// </summary>
        public byte[] GetPages(DocumentId documentId, int[] pageIndexes, PageCompatibility compatibility) {
            // Each index goes through GetPage, so the document is looked up once per page, and an
            // unknown id faults before anything is serialized. An empty array gives an empty
            // serialized array, and a null array throws ArgumentNullException from Select.
            string[] pages = pageIndexes.Select(i => GetPage(documentId, i, compatibility)).ToArray();
            return serializationService.Serialize(pages);
        }
        public DocumentData GetDocumentData(DocumentId documentId) {
            // Only the page count is filled in, and an unknown id faults.
            return new DocumentData { PageCount = GetDocumentOrFault(documentId).PageCount };
        }
    }
}
