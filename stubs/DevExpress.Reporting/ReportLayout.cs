// Stand-in for DevExpress `DevExpress.Data.XtraReports.Wizard.ReportLayout`: only the members that the parts call.

namespace DevExpress.Data.XtraReports.Wizard {
    public enum ReportLayout { Columnar, Tabular, Justified, Stepped, Outline1, Outline2, AlignLeft1, AlignLeft2 }
}
