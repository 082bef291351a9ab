// Stand-in for DevExpress `DevExpress.XtraPrinting.BrickOwnerType`: only the members that the parts call.
using System;

namespace DevExpress.XtraPrinting {
    public enum BrickOwnerType { Control, Band, Box, Detail, DetailReport, DetailReportBand, List, ReportFooterBand, TopLevelDetailReportBand, XtraReport }
}
