// Stand-in for DevExpress `DevExpress.XtraPrinting.BrickOwnerType`: only the members that the parts call.

namespace DevExpress.XtraPrinting {
    public enum BrickOwnerType { Control, Band, Box, Detail, DetailReport, DetailReportBand, List, ReportFooterBand, TopLevelDetailReportBand, XtraReport }
}
