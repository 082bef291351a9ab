/*
 * Extension point that maps a report name to a report instance, with a flag for parameter
 * requests.
 */
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Service.Extensions {
    public interface IReportResolver {
        XtraReport Resolve(string reportName, bool getParameters);
    }
}
