/*
 * Shared message texts for a missing print document, an unknown report, a build that is not in
 * progress, and save/load support that has not been provided.
 */
namespace DevExpress.XtraReports.Service.Native {
    internal static class ReportServiceMessages {
        public const string NoPrintDocument = "There is no completed print document";
        public const string NoReport = "There is no such report";
        public const string DocumentIsNotInProgress = "Document's Build Status is not In Progress";
        public const string SaveLoadFunctionalityNotImplemented = "The saving/loading functionality has not been provided. For an implementation example, refer to https://support.example/scid=E3743/.";
    }
}
