/*
 * Lists the extension implementations the report service can use, one getter per extension
 * interface: report resolvers, wizard name generators and processors, data source services,
 * designer control services, report stores, identity resolvers, build interceptors and print
 * interceptors. Each getter forwards to the inherited generic Get for its interface. How
 * extensions are located is left to ExtensionsFactoryBase and the service provider passed to it.
 */
namespace DevExpress.XtraReports.Service.Native.Services.Factories {
    using System;
    using System.Collections.Generic;
    using DevExpress.XtraReports.Service.Extensions;
    using Native.Extensions;
    using Xpf.Printing.Service.Native.Services.Factories;
    public class XRExtensionsFactory : ExtensionsFactoryBase, IXRExtensionsFactory {
        /// <summary>
        /// The provider goes unchanged to the base class, which Get relies on.
        /// </summary>
        public XRExtensionsFactory(IServiceProvider serviceProvider) : base(serviceProvider) { }
        public IEnumerable<IReportResolver> GetReportResolvers() {
            return this.Get<IReportResolver>();
        }
        public IEnumerable<IWizardReportNameGenerator> GetWizardReportNameGenerators() {
            return Get<IWizardReportNameGenerator>();
        }
        public IEnumerable<IWizardReportProcessor> GetWizardReportProcessors() {
            return Get<IWizardReportProcessor>();
        }
        public IEnumerable<IDataSourceService> GetDataSourceServices() {
            return Get<IDataSourceService>();
        }
        /// <summary>
        /// CustomizeXamlElementsPropertiesWrapper iterates this sequence to fill custom XAML
        /// properties.
        /// </summary>
        public IEnumerable<IDesignerControlService> GetDesignerControlServices() {
            return Get<IDesignerControlService>();
        }
        public IEnumerable<IDesignerReportStore> GetDesignerReportStores() {
            return Get<IDesignerReportStore>();
        }
        public IEnumerable<IInstanceIdentityResolver> GetInstanceIdentityResolvers() {
            return Get<IInstanceIdentityResolver>();
        }
        public IEnumerable<IReportBuildInterceptor> GetReportBuildInterceptors() {
            return Get<IReportBuildInterceptor>();
        }
        public IEnumerable<IDocumentPrintInterceptor> GetDocumentPrintInterceptors() {
            return Get<IDocumentPrintInterceptor>();
        }
    }
}
