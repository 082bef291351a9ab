/*
 * Shows a report wizard in a modal overlay window and reports the outcome through the Completed
 * event. Start builds the view, page factory and model through overridable factory methods, begins
 * at StartPage and blocks in ShowDialog. Cancelling closes the window and raises Completed with
 * fixed arguments. Finishing swaps the page for a wait indicator, disables navigation and sends
 * the result model to the client asynchronously. When the client reports back, the window closes
 * and the client's arguments are raised as Completed. The client and window fields are shared by
 * these handlers.
 */
using System;
using DevExpress.Data.Utils.ServiceModel;
using DevExpress.Data.WizardFramework;
using DevExpress.Data.XtraReports.ServiceModel;
using DevExpress.Data.XtraReports.Wizard;
using DevExpress.Data.XtraReports.Wizard.Presenters;
using DevExpress.Utils;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.WizardFramework;
using DevExpress.Xpf.Printing.Native;
using DevExpress.Xpf.ReportDesigner.ReportWizard;

namespace DevExpress.Xpf.ReportDesigner.Services {
    public class ReportWizardLauncherService<TModel> : IReportWizardLauncherService where TModel : ReportModel, new() {
        OverlayWindow window;
        IReportWizardServiceClient client;
        /// <summary>
        /// Defaults to the welcome page for the model type; the setter rejects null.
        /// </summary>
        Type startPage = typeof(WelcomePage<TModel>);

        public event EventHandler<ScalarOperationCompletedEventArgs<string>> Completed;
        public Type StartPage {
            get { return startPage; }
            set {
                Guard.ArgumentNotNull(value, "value");
                startPage = value;
            }
        }

        protected virtual IWizardView CreateWizardView() {
            return new WizardView();
        }
        protected virtual IWizardPageFactory<TModel> CreatePageFactory(IReportWizardServiceClient client) {
            return new ReportWizardPageFactory<TModel>(client);
        }
        protected virtual TModel CreateModel() {
            return new TModel();
        }
        public virtual void Start(IReportWizardServiceClient client) {
            Guard.ArgumentNotNull(client, "client");

            this.client = client;
            window = new OverlayWindow();
            var view = CreateWizardView();
            var pageFactory = CreatePageFactory(client);
            var model = CreateModel();
            var wizard = new Wizard<TModel>(view, model, pageFactory);
            wizard.SetStartPage(StartPage);
            wizard.Cancelled += OnWizard_Cancelled;
            wizard.Completed += OnWizard_Completed;
            wizard.NextPageShowing += OnWizard_NextPageShowing;
            window.Title = ReportDesignerLocalizer.GetString(ReportDesignerStringId.ReportWizard_WindowTitle);
            window.Content = view;
            window.ShowDialog();
        }
        protected virtual void client_AddNewReportCompleted(object sender, ScalarOperationCompletedEventArgs<string> e) {
            var proxy = (IReportWizardServiceClient)sender;
            // Detaching here keeps handlers from building up on the client when the wizard is run
            // again.
            proxy.AddNewReportCompleted -= client_AddNewReportCompleted;
            CloseWindow();
            RaiseCompleted(e);
        }
        protected virtual void OnWizard_NextPageShowing(object sender, WizardNextPageShowingEventArgs<TModel> e) {
        }
        protected virtual void OnWizard_Cancelled(object sender, EventArgs e) {
            CloseWindow();
            RaiseCompleted(new ScalarOperationCompletedEventArgs<string>(null, null,true, null));
        }
        protected virtual void OnWizard_Completed(object sender, EventArgs e) {
            var wizard = (Wizard<TModel>)sender;
            // Navigation stays disabled while the request runs, so the finished model cannot be
            // moved away from or submitted twice.
            var waitIndicator = new WaitIndicator() { DeferedVisibility = true };
            wizard.View.SetPageContent(waitIndicator);
            wizard.View.EnablePrevious(false);
            wizard.View.EnableNext(false);
            wizard.View.EnableFinish(false);
            client.AddNewReportCompleted += client_AddNewReportCompleted;
            client.AddNewReportAsync((ReportModel)wizard.GetResultModel(), null);
        }
        protected void RaiseCompleted(ScalarOperationCompletedEventArgs<string> args) {
            if(Completed != null)
                Completed(this, args);
        }
        protected void CloseWindow() {
            // Content is cleared before closing so the wizard view is detached from the window.
            window.Content = null;
            window.Hide();
            window.Close();
        }
    }
}
