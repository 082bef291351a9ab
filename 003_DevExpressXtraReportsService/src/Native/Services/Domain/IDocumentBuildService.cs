/*
 * Domain layer for document builds: StartBuild takes an already created report and its
 * configuration and returns a DocumentId, which the stop, status, page and document-data methods
 * then take. Unlike the service contract, it works with XtraReport objects rather than client
 * identities.
 */
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.XtraReports.Service.Native.Services.Transient;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Service.Native.Services.Domain {
    public interface IDocumentBuildService {
        DocumentId StartBuild(XtraReport report, ReportConfiguration reportConfiguration);
        void StopBuild(DocumentId documentId);
        BuildStatus GetBuildStatus(DocumentId documentId);
        string GetPage(DocumentId documentId, int pageIndex, PageCompatibility compatibility);
        byte[] GetPages(DocumentId documentId, int[] pageIndexes, PageCompatibility compatibility);
        DocumentData GetDocumentData(DocumentId documentId);
    }
}
