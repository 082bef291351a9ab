/*
 * Extension point with one hook that takes the print document and another that takes the pages as
 * XAML strings.
 */
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.Service.Extensions {
    public interface IDocumentPrintInterceptor {
        void InvokeBefore(Document document);
        void InvokeAfter(string[] xamlPages);
    }
}
