/*
 * Prepares a printing system for remote report work. EnableDocumentBuildImageUrlResolving installs
 * the UrlResolver taken from the service provider. AssignRemoteDesignerServices replaces the
 * client binding, shape and line export services with new instances on each call. Without the
 * binding helper, ApplyBinding in EditActionBaseInvoker returns early.
 */
namespace DevExpress.XtraReports.Service.Native.Services {
    using System;
    using System.ComponentModel.Design;
    using DevExpress.Utils;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraPrinting.Native;
    using DevExpress.XtraPrinting.Preview;
    public class PrintingSystemConfigurationService : IPrintingSystemConfigurationService {
        readonly IServiceProvider serviceProvider;
        readonly IDataSourceFieldListService dataSourceFieldListService;
        public PrintingSystemConfigurationService(IServiceProvider serviceProvider, IDataSourceFieldListService dataSourceFieldListService) {
            Guard.ArgumentNotNull(serviceProvider, "serviceProvider");
            Guard.ArgumentNotNull(dataSourceFieldListService, "dataSourceFieldListService");
            this.serviceProvider = serviceProvider;
            this.dataSourceFieldListService = dataSourceFieldListService;
        }
        public void EnableDocumentBuildImageUrlResolving(PrintingSystemBase printingSystem) {
            UrlResolver urlResolver = this.serviceProvider.GetService<UrlResolver>();
            printingSystem.ReplaceService(urlResolver);
        }
        public void AssignRemoteDesignerServices(PrintingSystemBase printingSystem) {
            // The binding helper receives the data source field list service given to this
            // instance's constructor.
            printingSystem.ReplaceService<IClientBindingExportHelper>(new ReportClientBindingExportHelper(this.dataSourceFieldListService));
            printingSystem.ReplaceService<IClientXRShapeExportService>(new ClientXRShapeExportService());
            printingSystem.ReplaceService<IClientXRLineExportService>(new ClientXRLineExportService());
        }
    }
}
