/*
 * Extension methods that register and look up named data sources through the
 * INamedDataSourceContainer service taken from the report's PrintingSystem, so a lookup finds
 * names registered through the same printing system.
 */
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using System;
namespace DevExpress.XtraReports.Service {
    public static class XtraReportExtensions {
        public static void RegisterDataSourceName(this XtraReport report, string name, object component) {
            var r = GetNamedDataSourceContainer(report);
            r.RegisterDataSourceName(name, component);
        }
        public static object GetDataSourceByName(this XtraReport report, string name) {
            return GetNamedDataSourceContainer(report).GetDataSource(name);
        }
        /// <summary>
        /// The PrintingSystem acts as the service provider, and the container is fetched again on
        /// every call.
        /// </summary>
        static INamedDataSourceContainer GetNamedDataSourceContainer(XtraReport report) {
            IServiceProvider sp = report.PrintingSystem;
            return sp.GetService<INamedDataSourceContainer>();
        }
    }
}
