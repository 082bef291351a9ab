// Stand-in for DevExpress `DevExpress.Data.WizardFramework.Wizard`: only the members that the parts call.
using System;

namespace DevExpress.Data.WizardFramework {
    /// <summary>Holds the wizard's view, model and pages; the pages themselves are a renderer's part.</summary>
    public partial class Wizard<TModel> {
        readonly TModel model;
        public Wizard(IWizardView view, TModel model, IWizardPageFactory<TModel> pageFactory) { View = view; this.model = model; }
        public IWizardView View { get; }
        public event EventHandler Cancelled;
        public event EventHandler Completed;
        public event EventHandler<WizardNextPageShowingEventArgs<TModel>> NextPageShowing;
        public void SetStartPage(Type pageType) { }
        public TModel GetResultModel() { return model; }
    }
}
