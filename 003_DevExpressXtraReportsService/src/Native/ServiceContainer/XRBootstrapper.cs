/*
 * Creates one DependencyContainer, registers each service contract of the report service against
 * its implementation, and returns the container for callers to resolve from. The constructor
 * dependencies of DocumentBuildService shown here are all among these registrations.
 */
using DevExpress.Xpf.Printing.Service.Native.ServiceContainer;
using DevExpress.Xpf.Printing.Service.Native.Services;
using DevExpress.Xpf.Printing.Service.Native.Services.BinaryStore;
using DevExpress.Xpf.Printing.Service.Native.Services.Factories;
using DevExpress.Utils;
using DevExpress.XtraReports.Service.Native.Services;
using DevExpress.XtraReports.Service.Native.Services.Domain;
using DevExpress.XtraReports.Service.Native.Services.Factories;
namespace DevExpress.XtraReports.Service.Native.ServiceContainer {
    /// <summary>
    /// Builds the container that ReportService and the edit-action invokers take their services
    /// from; each service is one instance for the whole container.
    /// </summary>
    public static class XRBootstrapper {
        /// <summary>
        /// Each call builds a fresh, independent container.
        /// </summary>
        public static DependencyContainer CreateInitializedContainer() {
            DependencyContainer container = new DependencyContainer();
            // Export, configuration and URL services are registered first, then storage, design
            // and session services, then document building and printing.
            container.RegisterType<IExportFactory, ExportFactory>();
            container.RegisterType<IConfigurationService, ConfigurationService>();
            container.RegisterType<IOperationEndpointService, OperationEndpointService>();
            container.RegisterType<IResourceProviderService, ResourceProviderService>();
            container.RegisterType<ISerializationService, SerializationService>();
            // UrlResolver is a class, not an interface, and is mapped to XRServiceUrlResolver.
            container.RegisterType<UrlResolver, XRServiceUrlResolver>();
            container.RegisterType<IBinaryDataStorageServiceProvider, BinaryDataStorageServiceProvider>();
            container.RegisterType<ICleanService, XRCleanService>();
            container.RegisterType<IDesignFactory, DesignFactory>();
            container.RegisterType<IXRExtensionsFactory, XRExtensionsFactory>();
            container.RegisterType<IDataSourceFieldListService, DataSourceFieldListService>();
            container.RegisterType<IPrintingSystemConfigurationService, PrintingSystemConfigurationService>();
            container.RegisterType<IReportSessionContainerService, InMemoryReportSessionContainerService>();
            container.RegisterType<IReportEditService, ReportEditService>();
            container.RegisterType<IReportFactory, ReportFactory>();
            container.RegisterType<IDALService, DALService>();
            container.RegisterType<IDocumentMediatorFactory, DocumentMediatorFactory>();
            // Registered as itself because DocumentBuildService asks for this concrete type in its
            // constructor rather than for an interface.
            container.RegisterType<XRDocumentStoreService, XRDocumentStoreService>();
            container.RegisterType<IDocumentBuildFactory, DocumentBuildFactory>();
            // DocumentBuildService needs the build and mediator factories, printing system
            // configuration, export factory, serialization service and XRDocumentStoreService, all
            // registered in this method.
            container.RegisterType<IDocumentBuildService, DocumentBuildService>();
            container.RegisterType<IPrintFactory, PrintFactory>();
            container.RegisterType<IDocumentPrintService, DocumentPrintService>();
            container.RegisterType<IIntermediateReportService, IntermediateReportService>();
            return container;
        }
    }
}
