/*
 * Keeps design-session reports under a ReportSessionId: AddReport stores one and returns its id,
 * ProcessReport runs a function against the session and returns its result, and Remove discards
 * the session.
 */
using System;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Service.Native.Services.Domain {
    public interface IReportSessionContainerService {
        ReportSessionId AddReport(XtraReport report, string reportName);
        T ProcessReport<T>(ReportSessionId reportId, Func<ReportDesignerSession, T> action);
        void Remove(ReportSessionId reportId);
        bool ContainsReportSessionId(string id);
    }
}
