// Stand-in for DevExpress `DevExpress.Data.XtraReports.Wizard.Views.PaperKindViewInfo`: only the members that the parts call.
using System;

namespace DevExpress.Data.XtraReports.Wizard.Views {
    public partial class PaperKindViewInfo {
        public string DisplayName { get; set; }
    }
}
