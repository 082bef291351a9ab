// Stand-in for DevExpress `DevExpress.Data.XtraReports.Wizard.Views.ICustomizeLabelPageView`: only the members that the parts call.

namespace DevExpress.Data.XtraReports.Wizard.Views {
    public partial interface ICustomizeLabelPageView { }
}
