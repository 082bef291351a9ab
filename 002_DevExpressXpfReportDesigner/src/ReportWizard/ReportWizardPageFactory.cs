using DevExpress.Data.WizardFramework;
using DevExpress.Data.XtraReports.ServiceModel;
using DevExpress.Data.XtraReports.Wizard;
using DevExpress.Utils;

namespace DevExpress.Xpf.ReportDesigner.ReportWizard {
	/// <summary>
	/// Gives the wizard its pages; the pages read data sources, members and columns through the client.
	/// </summary>
	public class ReportWizardPageFactory<TModel> : IWizardPageFactory<TModel> where TModel : ReportModel {
		public ReportWizardPageFactory(IReportWizardServiceClient client) {
			Guard.ArgumentNotNull(client, "client");
			Client = client;
		}
		public IReportWizardServiceClient Client { get; private set; }
	}
}
