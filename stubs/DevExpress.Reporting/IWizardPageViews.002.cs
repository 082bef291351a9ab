// Stand-in for DevExpress `DevExpress.Data.XtraReports.Wizard.Views.IWizardPageViews`: only the members that the parts call.
using System;

namespace DevExpress.Data.XtraReports.Wizard.Views {
    public partial interface IWelcomePageView { }
    public partial interface IChooseReportTypePageView { }
    public partial interface ISelectDataSourcePageView { }
    public partial interface ISelectDataMemberPageView { }
    public partial interface ISelectColumnsPageView { }
    public partial interface ISelectHierarchicalDataSourceColumnsPageView { }
    public partial interface IAddGroupingLevelPageView { }
    public partial interface IChooseSummaryOptionsPageView { }
    public partial interface IChooseReportLayoutPageView { }
    public partial interface IChooseReportStylePageView { }
    public partial interface ISetReportTitlePageView { }
    public partial interface ISelectLabelTypePageView { }
    public partial interface ICustomizeLabelPageView { }
}
