/*
 * Names the service operations for which a report instance gets created.
 */
namespace DevExpress.XtraReports.Service.Native {
    internal enum ReportCreationReason {
        GetReportParameters,
        GetLookUpValues,
        StartBuild,
        StartDesign
    }
}
