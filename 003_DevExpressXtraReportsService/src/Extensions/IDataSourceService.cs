/*
 * Extension point that registers a named report's data sources and fills them, telling apart calls
 * made while a design session is active.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Service.Extensions {
    public interface IDataSourceService {
        void RegisterDataSources(XtraReport report, string reportName);
        void FillDataSources(XtraReport report, string reportName, bool isDesignSessionActive);
    }
}
