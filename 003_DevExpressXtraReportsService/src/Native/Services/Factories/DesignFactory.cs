/*
 * Supplies the data context service used to read a report's data. By default it creates a
 * RemoteReportDesignerDataContextService for the given report, and callers can swap in another
 * creator through the property, which rejects null.
 */
namespace DevExpress.XtraReports.Service.Native.Services.Factories {
    using System;
    using DevExpress.Data.Browsing.Design;
    using DevExpress.Utils;
    using DevExpress.XtraReports.Native;
    using DevExpress.XtraReports.UI;

    public class DesignFactory : IDesignFactory {
        Func<XtraReport, IDataContextService> createDataContextService;
        public Func<XtraReport, IDataContextService> CreateDataContextService {
            get { return createDataContextService; }
            set {
                Guard.ArgumentNotNull(value, "CreateDataContextService");
                createDataContextService = value;
            }
        }

        public DesignFactory() {
            createDataContextService = (report) => {
                return new RemoteReportDesignerDataContextService(report);
            };
        }
    }
}
