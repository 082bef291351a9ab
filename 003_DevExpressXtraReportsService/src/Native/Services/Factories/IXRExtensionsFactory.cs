/*
 * Returns the implementations of each extension point as a sequence, so a caller may get several
 * resolvers, stores, interceptors or services of one kind. It covers the public extension
 * interfaces and also the native IInstanceIdentityResolver. A caller consults whatever each
 * sequence holds, and a sequence may contain any number of implementations.
 */
using System.Collections.Generic;
using DevExpress.XtraReports.Service.Extensions;
using DevExpress.XtraReports.Service.Native.Extensions;
namespace DevExpress.XtraReports.Service.Native.Services.Factories {
    public interface IXRExtensionsFactory {
        IEnumerable<IReportResolver> GetReportResolvers();
        IEnumerable<IWizardReportNameGenerator> GetWizardReportNameGenerators();
        IEnumerable<IWizardReportProcessor> GetWizardReportProcessors();
        IEnumerable<IDataSourceService> GetDataSourceServices();
        IEnumerable<IDesignerControlService> GetDesignerControlServices();
        IEnumerable<IDesignerReportStore> GetDesignerReportStores();
        IEnumerable<IInstanceIdentityResolver> GetInstanceIdentityResolvers();
        IEnumerable<IReportBuildInterceptor> GetReportBuildInterceptors();
        IEnumerable<IDocumentPrintInterceptor> GetDocumentPrintInterceptors();
    }
}
