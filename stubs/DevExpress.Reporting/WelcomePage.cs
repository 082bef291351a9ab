// Stand-in for DevExpress `DevExpress.Data.XtraReports.Wizard.Presenters.WelcomePage`: only the members that the parts call.
using DevExpress.Data.XtraReports.Wizard;

namespace DevExpress.Data.XtraReports.Wizard.Presenters {
    public partial class WelcomePage<TModel> where TModel : ReportModel { }
}
