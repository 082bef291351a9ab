/*
 * Worker that builds a report into the document named by a DocumentId, using a report
 * configuration; it also holds a settable ProcessPageRequests flag.
 */
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.Xpf.Printing.Service.Native.Services.Transient;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Service.Native.Services.Transient {
    public interface IDocumentBuilder : IDocumentWorker {
        bool ProcessPageRequests { get; set; }
        void Build(DocumentId documentId, XtraReport report, ReportConfiguration reportConfiguration);
    }
}
