/*
 * Makes print mediators and document printers. Each mediator is built over a new unit of work from
 * the data access service and a storage service from the binary storage provider, so no two
 * mediators share a unit of work. The printer is resolved from the service provider by its
 * concrete type, which lets the provider supply the printer's own dependencies.
 */
using System;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.Utils;
using DevExpress.Xpf.Printing.Service.Native.Services;
using DevExpress.Xpf.Printing.Service.Native.Services.BinaryStore;
using DevExpress.Xpf.Printing.Service.Native.Services.Transient;
using DevExpress.XtraReports.Service.Native.Services.Transient;
namespace DevExpress.XtraReports.Service.Native.Services.Factories {
    public class PrintFactory : IPrintFactory {
        readonly IServiceProvider serviceProvider;
        readonly IDALService dalService;
        readonly IBinaryDataStorageServiceProvider binaryDataStorageServiceProvider;
        public PrintFactory(IServiceProvider serviceProvider, IDALService dalService, IBinaryDataStorageServiceProvider binaryDataStorageServiceProvider) {
            Guard.ArgumentNotNull(serviceProvider, "serviceProvider");
            Guard.ArgumentNotNull(dalService, "dalService");
            Guard.ArgumentNotNull(binaryDataStorageServiceProvider, "binaryDataStorageServiceProvider");
            this.serviceProvider = serviceProvider;
            this.dalService = dalService;
            this.binaryDataStorageServiceProvider = binaryDataStorageServiceProvider;
        }
        /// <summary>
        /// The init value picks how the mediator starts; DocumentPrintService passes Load to read
        /// an existing job by its id.
        /// </summary>
        public IPrintMediator CreatePrintMediator(PrintId printId, MediatorInitialization init) {
            return new PrintMediator(printId, init, dalService.CreateUnitOfWork(), binaryDataStorageServiceProvider.GetService());
        }
        public IDocumentPrinter CreateDocumentPrinter() {
            return (IDocumentPrinter)serviceProvider.GetService(typeof(DocumentPrinter));
        }
    }
}
