/*
 * Hosts the designer page view and its rulers, and wires them into the view model's design-service
 * container whenever Model changes. For a new model it registers this control as the top-level
 * visual provider, along with both rulers, a ruler service and a visible-page-area provider. It
 * then waits for the next page content change to move focus to the page view. For a replaced model
 * it registers a fake top-level provider type instead.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Utils.IoC;
using DevExpress.Xpf.ReportDesigner.Services;
using DevExpress.Xpf.ReportDesigner.Services.Native;
using DevExpress.Xpf.Utils;
namespace DevExpress.Xpf.ReportDesigner.Native {
	public partial class DesignerPreviewControl : UserControl {
		public static readonly DependencyProperty ModelProperty;
		static DesignerPreviewControl() {
			// The null default means the first assignment reaches the callback with a null old
			// value, so only the new-model branch runs.
			ModelProperty = DependencyPropertyManager.Register("Model", typeof(ReportDesignerViewModel), typeof(DesignerPreviewControl), new PropertyMetadata(null, ModelChangedCallback));
		}
		public ReportDesignerViewModel Model {
			get { return (ReportDesignerViewModel)GetValue(ModelProperty); }
			set { SetValue(ModelProperty, value); }
		}
		public DesignerPreviewControl() {
			InitializeComponent();
		}
		static void ModelChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((DesignerPreviewControl)d).OnModelChanged((ReportDesignerViewModel)e.OldValue, (ReportDesignerViewModel)e.NewValue);
		}
		void OnModelChanged(ReportDesignerViewModel oldModel, ReportDesignerViewModel newModel) {
			// A model that is detached from this control gets FakeTopLevelVisualProvider
			// registered as its top-level provider type.
			if(oldModel != null)
				oldModel.DesignServices.RegisterType<ITopLevelVisualProvider, FakeTopLevelVisualProvider>();
			if(newModel != null) {
				// Model already equals newModel here, because the callback runs after the new
				// value is stored.
				InitializeDesignServices(Model.DesignServices);
				Model.DesignServices.Resolve<IPageContentProvider>().PageContentChanged += new System.EventHandler(DesignerPreviewControl_PageContentChanged);
			}
		}
		void DesignerPreviewControl_PageContentChanged(object sender, System.EventArgs e) {
			// The handler unsubscribes first, so focus moves only on the first content change
			// after each model assignment.
			Model.DesignServices.Resolve<IPageContentProvider>().PageContentChanged -= DesignerPreviewControl_PageContentChanged;
			designerScrollablePageView.Focus();
		}
		void InitializeDesignServices(IntegrityContainer designServices) {
			designServices.RegisterInstance<ITopLevelVisualProvider>(new Services.Native.TopLevelVisualProvider(this));
			designServices.RegisterInstance<HorizontalRulerControl>(horzRuler);
			designServices.RegisterInstance<VerticalRulerControl>(vertRuler);
			designServices.RegisterType<IRulerService, RulerService>();
			designServices.RegisterInstance<IVisiblePageAreaProvider>(new VisiblePageAreaProvider(designerScrollablePageView, Model, horzRuler, vertRuler));
		}
	}
}
