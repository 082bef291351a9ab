// Stand-in for DevExpress `DevExpress.Data.WizardFramework.IWizardPageFactory`: only the members that the parts call.

namespace DevExpress.Data.WizardFramework {
    public partial interface IWizardPageFactory<TModel> { }
}
