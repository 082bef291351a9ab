/*
 * Exposes the export service's resolver setters under the report service type, each overload
 * forwarding its argument unchanged. The static constructor calls ReportService.StaticInitialize
 * before any of these setters runs. That call also triggers ReportService's own static
 * constructor, which installs the default container.
 */
using DevExpress.Xpf.Printing.Service;
using System.Collections.Generic;
namespace DevExpress.XtraReports.Service {
    public class ReportServiceExtensionsResolver : ExportServiceExtensionsResolver {
        static ReportServiceExtensionsResolver() {
            ReportService.StaticInitialize();
        }
        public static void SetResolver(object serviceLocator) {
            ExportServiceExtensionsResolver.SetResolver(serviceLocator);
        }
        public static void SetResolver(IExtensionsResolver resolver) {
            ExportServiceExtensionsResolver.SetResolver(resolver);
        }
        public static void SetResolver(System.Func<System.Type, IEnumerable<object>> resolve) {
            ExportServiceExtensionsResolver.SetResolver(resolve);
        }
        public static void SetEmptyResolver() {
            ExportServiceExtensionsResolver.SetEmptyResolver();
        }
    }
}
