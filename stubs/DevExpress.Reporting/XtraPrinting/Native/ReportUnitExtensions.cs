// Stand-in for the report-unit helpers of the printing library: only the members that the parts call.
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraPrinting.Native {
    public static partial class ReportUnitExtensions {
        public static float ToDpi(this ReportUnit unit) {
            switch(unit) {
                case ReportUnit.TenthsOfAMillimeter: return 254f;
                case ReportUnit.Pixels: return 96f;
                default: return 100f;
            }
        }
    }
}
