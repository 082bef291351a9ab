/*
 * Holds report designer sessions in a concurrent in-memory map keyed by freshly generated
 * ReportSessionId values. AddReport wraps a report and its name in a session. ProcessReport runs a
 * callback under that session's lock. Remove takes the session out of the map and disposes its
 * report. An unknown id causes a FaultException in ProcessReport and an ArgumentException in
 * Remove.
 */
namespace DevExpress.XtraReports.Service.Native.Services.Domain {
    using System;
    using System.Collections.Concurrent;
    using System.Linq;
    using System.ServiceModel;
    using DevExpress.DocumentServices.ServiceModel.DataContracts;
    using DevExpress.Utils;
    using DevExpress.XtraReports.UI;
    class InMemoryReportSessionContainerService : IReportSessionContainerService {
        /// <summary>
        /// Concurrency level equals the processor count, and the initial capacity is one entry.
        /// </summary>
        readonly ConcurrentDictionary<ReportSessionId, ReportDesignerSession> container = new ConcurrentDictionary<ReportSessionId, ReportDesignerSession>(Environment.ProcessorCount, 1);
        public virtual ReportSessionId AddReport(XtraReport report, string reportName) {
            Guard.ArgumentNotNull(report, "report");
            Guard.ArgumentIsNotNullOrEmpty(reportName, "reportName");
            ReportSessionId result = ReportSessionId.GenerateNew();
            // The id is newly generated, so the assignment adds a session rather than replacing
            // one.
            this.container[result] = new ReportDesignerSession(report, reportName);
            return result;
        }
        /// <summary>
        /// The action runs under the session's lock, so work on one session is serialized. An
        /// unknown id raises a fault and the action does not run.
        /// </summary>
        public virtual T ProcessReport<T>(ReportSessionId reportId, Func<ReportDesignerSession, T> action) {
            ReportDesignerSession session = null;
            if(this.container.TryGetValue(reportId, out session)) {
                lock(session.SyncRoot) {
                    return action(session);
                }
            } else {
                throw new FaultException(ReportServiceMessages.NoReport);
            }
        }
        public virtual void Remove(ReportSessionId reportId) {
            ReportDesignerSession session = null;
            if(!this.container.TryRemove(reportId, out session)) {
                throw new ArgumentException("The specified report designer session does not exist.");
            }
            // The report is disposed after the session leaves the map, so later ProcessReport
            // calls with this id fault.
            if(!session.Report.IsDisposed) {
                session.Report.Dispose();
            }
        }
        public virtual bool ContainsReportSessionId(string id) {
            return container.ContainsKey(new ReportSessionId(id));
        }
        /// <summary>
        /// Calls to this method compile only when DEBUGTEST is defined. It rejects a report
        /// instance that any stored session already holds.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUGTEST")]
        void ValidateReport(XtraReport report) {
            if(this.container.Values.Any(designerSession => designerSession.Report == report)) {
                throw new ArgumentException("A report instance has already been added to the designer session container");
            }
        }
    }
    public static class IReportSessionContainerServiceExtensions {
        /// <summary>
        /// Wrapper for actions with no result; an unknown id raises the same fault.
        /// </summary>
        public static void ProcessReport(this IReportSessionContainerService service, ReportSessionId reportId, Action<ReportDesignerSession> action) {
            // The adapter returns null as its object result, which is discarded.
            service.ProcessReport<object>(reportId, report => { action(report); return null; });
        }
    }
}
