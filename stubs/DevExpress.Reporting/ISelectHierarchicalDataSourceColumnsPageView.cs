// Stand-in for DevExpress `DevExpress.Data.XtraReports.Wizard.Views.ISelectHierarchicalDataSourceColumnsPageView`: only the members that the parts call.

namespace DevExpress.Data.XtraReports.Wizard.Views {
    public partial interface ISelectHierarchicalDataSourceColumnsPageView { }
}
