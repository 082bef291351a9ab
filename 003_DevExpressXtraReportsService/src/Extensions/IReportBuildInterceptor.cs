/*
 * Extension point with before and after hooks on a report, each also handed an untyped custom
 * argument object.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Service.Extensions {
    public interface IReportBuildInterceptor {
        void InvokeBefore(XtraReport report, object customArgs);
        void InvokeAfter(XtraReport report, object customArgs);
    }
}
