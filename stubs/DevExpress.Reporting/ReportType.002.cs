// Stand-in for DevExpress `DevExpress.Data.XtraReports.Wizard.ReportType`: only the members that the parts call.
using System;

namespace DevExpress.Data.XtraReports.Wizard {
    public enum ReportType { Standard, Label }
}
