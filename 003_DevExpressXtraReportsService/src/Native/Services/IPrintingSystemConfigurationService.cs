/*
 * Prepares a printing system for service use by enabling image URL resolving during document
 * builds and attaching remote designer services.
 */
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.Service.Native.Services {
    public interface IPrintingSystemConfigurationService {
        void EnableDocumentBuildImageUrlResolving(PrintingSystemBase printingSystem);
        void AssignRemoteDesignerServices(PrintingSystemBase printingSystem);
    }
}
