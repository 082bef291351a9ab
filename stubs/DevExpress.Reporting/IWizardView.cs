// Stand-in for DevExpress `DevExpress.Data.WizardFramework.IWizardView`: only the members that the parts call.

namespace DevExpress.Data.WizardFramework {
    public partial interface IWizardView {
        void SetPageContent(object content);
        void EnablePrevious(bool enable);
        void EnableNext(bool enable);
        void EnableFinish(bool enable);
    }
}
