/*
 * Classifies a nullable BrickOwnerType: List and Box count as containers, Control and XtraReport
 * count as controls.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
namespace DevExpress.Xpf.ReportDesigner.Native {
    public static class BrickOwnerTypeHelper {
        /// <summary>
        /// A null type matches neither check, so both methods return false for it.
        /// </summary>
        public static bool IsContainer(BrickOwnerType? brickOwnerType) {
            return brickOwnerType == BrickOwnerType.List || brickOwnerType == BrickOwnerType.Box;
        }
        public static bool IsControl(BrickOwnerType? brickOwnerType) {
            return brickOwnerType == BrickOwnerType.Control || brickOwnerType == BrickOwnerType.XtraReport;
        }
    }
}
