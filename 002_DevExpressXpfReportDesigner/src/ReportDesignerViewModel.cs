/*
 * Connects the designer to the preview base class: page content, page count, zoom steps, input
 * controller, and dialog and cursor services backed by DesignServices. Mouse input goes to the
 * hit-test handler, and field-list drag and drop goes to the drag-drop service. OnViewAttached
 * subscribes to selection, move, resize and zoom events, and OnViewDetached undoes them. During a
 * move or resize, locationChange and newSize hold the pending offset and size, so the status text
 * shows live values. Client_StartDesignCompleted takes the service's first page and stores the
 * session id, page XAML, watermark and page settings.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.ReportDesigner.Services.Native;
using DevExpress.Xpf.ReportDesigner.Native;
using DevExpress.Xpf.Printing.Native;
using DevExpress.Xpf.ReportDesigner.Services;
using System.Collections.ObjectModel;
using DevExpress.Xpf.ReportDesigner.ServiceModel;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.XtraPrinting.Native;
using DevExpress.Data.Utils.ServiceModel;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.XamlExport;
using DevExpress.Xpf.Printing.Native.Zoom;
using System.Linq;
using DevExpress.Utils.IoC;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.Xpf.Core.Native;
using System.Windows.Threading;

namespace DevExpress.Xpf.ReportDesigner {
	public partial class ReportDesignerViewModel : PreviewModelBase {
		public event EventHandler<CustomizeReportControlEditorEventArgs> CustomizeReportControlEditor;

		public event EventHandler<FaultEventArgs> StartDesignError;

		FrameworkElement pageContent;
		InputController inputController;
		ReadOnlyCollection<double> zoomValues;
		int pageCount;
		/// <summary>
		/// Filled in place by SetWatermark and replaced when a watermark edit completes.
		/// </summary>
		XpfWatermark watermark = new XpfWatermark();
		/// <summary>
		/// The default value means no resize is in progress; otherwise it is the size being
		/// dragged.
		/// </summary>
		Size newSize = default(Size);
		/// <summary>
		/// The offset of a control being moved from its current location; zero when no move is in
		/// progress.
		/// </summary>
		Point locationChange = default(Point);

		public virtual ReportDesignerCommandContainer CommandContainer {
			get { return commandContainer ?? (commandContainer = new ReportDesignerCommandContainer(DesignServices)); }
		}
		public IReportDesignerServiceClientFactory ServiceClientFactory {
			get { return clientCreator.Factory; }
			set { clientCreator.Factory = value; }
		}
		/// <summary>
		/// Empty unless exactly one loaded, non-band control is selected. The position is relative
		/// to the control's parent container, plus any move offset. For example, a 40×15 control at
		/// (10,20) dragged by (5,-3) shows 15, 17, 40, 15 through the localized format.
		/// </summary>
		public string StatusInfoDisplayText {
			get {
				if(IsCreating || IsLoading || PageContent == null || !PageContent.IsReallyLoaded() || SelectionService.SelectionCount != 1)
					return string.Empty;
				var selectedControls = GetSelectedControls();
				if(selectedControls.Length == 0)
					return string.Empty;
				var control = selectedControls.First();
				var ownerType = DesignProperties.GetBrickOwnerType(control);
				if(ownerType.HasValue && ownerType.Value == BrickOwnerType.Band)
					return string.Empty;
				UIElement parentContainer = GetParentContainer(control);
				var location = control.TranslatePoint(new Point(), parentContainer);
				var size = newSize.Equals(default(Size)) ? new Size(control.ActualWidth, control.ActualHeight) : newSize;
				return string.Format(ReportDesignerLocalizer.GetString(ReportDesignerStringId.StatusInfoDisplayText),
					Convert.ToInt32(location.X + locationChange.X), Convert.ToInt32(location.Y + locationChange.Y),
					Convert.ToInt32(size.Width), Convert.ToInt32(size.Height));
			}
		}

		/// <summary>
		/// Resolved on each access, so a newly registered instance is picked up.
		/// </summary>
		ITextEditService TextEditService {
			get { return DesignServices.Resolve<ITextEditService>(); }
		}
		ISelectionService SelectionService {
			get { return DesignServices.Resolve<ISelectionService>(); }
		}
		IChangeService ChangeService {
			get { return DesignServices.Resolve<IChangeService>(); }
		}
		IHitTestHandler HitTestHandler {
			get { return DesignServices.Resolve<IHitTestHandler>(); }
		}
		IDragDropService DragDropService {
			get { return DesignServices.Resolve<IDragDropService>(); }
		}

		public override bool IsCreating {
			get { return false; }
			protected set { }
		}
		public override int PageCount {
			get { return pageCount; }
		}
		public override bool UseSimpleScrolling {
			get { return true; }
			// Simple scrolling is fixed on, so assigning it throws.
			set { throw new NotSupportedException(); }
		}
		public override InputController InputController {
			get { return inputController ?? (inputController = new DesignerPreviewInputController() { Model = this }); }
		}
		public override ICursorService CursorService {
			get { return DesignServices.Resolve<ICursorService>(); }
			// Registering the value makes every later Resolve return it.
			set { DesignServices.RegisterInstance<ICursorService>(value); }
		}
		public override IDialogService DialogService {
			get { return DesignServices.Resolve<IDialogService>(); }
			set { DesignServices.RegisterInstance<IDialogService>(value); }
		}

		public override void HandlePreviewMouseLeftButtonDown(MouseButtonEventArgs e, FrameworkElement source) {
			HitTestHandler.HandleMouseLeftButtonDown(e, source);
		}
		public override void HandlePreviewMouseLeftButtonUp(MouseButtonEventArgs e, FrameworkElement source) {
			HitTestHandler.HandleMouseLeftButtonUp(e, source);
		}
		public override void HandlePreviewMouseMove(MouseEventArgs e, FrameworkElement source) {
			HitTestHandler.HandleMouseMove(e, source);
		}
		public override void HandlePreviewDoubleClick(MouseEventArgs e, FrameworkElement source) {
		}

		protected override ReadOnlyCollection<double> ZoomValues {
			get { return zoomValues ?? (zoomValues = new ReadOnlyCollection<double>(new double[] { 25d, 50d, 75d, 100d, 150d, 200d, 400d, 800d })); }
		}
		protected override FrameworkElement GetPageContent() {
			return pageContent;
		}
		/// <summary>
		/// IsLoading changes at the start and end of service calls, so each command's availability
		/// is re-evaluated then.
		/// </summary>
		protected override void OnIsLoadingChanged() {
			base.OnIsLoadingChanged();
			CommandContainer.RaiseAllCommandsChanged();
		}
		/// <summary>
		/// The decorated flag is set at once, so a second call before Loaded does not schedule
		/// twice. The decorators themselves run after the element loads, in decoratorTypes order.
		/// </summary>
		protected override void ProcessPageContent(FrameworkElement pageContent) {
			if(pageContent == null) return;
			if(!PageContentProvider.GetIsDecorated(pageContent)) {
				new OnLoadedScheduler().Schedule(() => {
					foreach(Type decoratorType in decoratorTypes)
						((IPageContentDecorator)DesignServices.Resolve(decoratorType)).Decorate(pageContent);
				}, pageContent);
				PageContentProvider.SetIsDecorated(pageContent, true);
			}
		}

		public void HandleDragFieldListNode(DragFieldListNodeEventArgs e) {
			DragDropService.HandleDragFieldListNode(e);
		}
		public void HandleDropFieldListNode(DragFieldListNodeEventArgs e) {
			DragDropService.HandleDropFieldListNode(e);
		}

		/// <summary>
		/// Clears any leftover move or resize state before subscribing. OnViewDetached must later
		/// remove these same handlers.
		/// </summary>
		internal void OnViewAttached() {
			var selectionService = DesignServices.Resolve<ISelectionService>();
			selectionService.SelectionChanged += selectionService_SelectionChanged;
			locationChange = default(Point);
			var moveService = DesignServices.Resolve<IMoveService>();
			moveService.Moving += moveService_Moving;
			moveService.MoveCompleted += moveService_MoveCompleted;
			newSize = default(Size);
			var resizeService = DesignServices.Resolve<IResizeService>();
			resizeService.Resizing += resizeService_Resizing;
			resizeService.ResizeCompleted += resizeService_ResizeCompleted;
			var zoomFactorProvider = DesignServices.Resolve<IZoomFactorProvider>();
			zoomFactorProvider.ZoomFactorChanged += zoomFactorProvider_ZoomFactorChanged;
			CommandContainer.Initialize();
		}
		internal void OnViewDetached() {
			var selectionService = DesignServices.Resolve<ISelectionService>();
			selectionService.SelectionChanged -= selectionService_SelectionChanged;
			var moveService = DesignServices.Resolve<IMoveService>();
			moveService.Moving -= moveService_Moving;
			moveService.MoveCompleted -= moveService_MoveCompleted;
			var resizeService = DesignServices.Resolve<IResizeService>();
			resizeService.Resizing -= resizeService_Resizing;
			resizeService.ResizeCompleted -= resizeService_ResizeCompleted;
			var zoomFactorProvider = DesignServices.Resolve<IZoomFactorProvider>();
			zoomFactorProvider.ZoomFactorChanged -= zoomFactorProvider_ZoomFactorChanged;
		}

		/// <summary>
		/// Only a single-item move updates the offset. The offset is the new location minus the
		/// current one inside PageContent. For example, a control at (100,50) dragged to (120,45)
		/// gives (20,-5).
		/// </summary>
		void moveService_Moving(object sender, BoundsChangedEventArgs e) {
			if(e.NewBounds.Count != 1) return;
			var selectedControls = GetSelectedControls();
			if(selectedControls.Length != 0) {
				var control = selectedControls.First();
				var location = control.TranslatePoint(new Point(), PageContent);
				var info = e.NewBounds.Keys.First();
				var newLocation = RectHelper.Location(e.NewBounds[info]);
				locationChange = new Point(newLocation.X - location.X, newLocation.Y - location.Y);
			}
			RaisePropertyChanged(() => StatusInfoDisplayText);
		}
		void moveService_MoveCompleted(object sender, EventArgs e) {
			locationChange = default(Point);
		}
		/// <summary>
		/// Only a single-item resize is shown. The pending size overrides the control's actual size
		/// in the status text.
		/// </summary>
		void resizeService_Resizing(object sender, BoundsChangedEventArgs e) {
			if(e.NewBounds.Count != 1) return;
			var info = e.NewBounds.Keys.First();
			newSize = RectHelper.Size(e.NewBounds[info]);
			RaisePropertyChanged(() => StatusInfoDisplayText);
		}
		void resizeService_ResizeCompleted(object sender, EventArgs e) {
			newSize = default(Size);
		}
		void zoomFactorProvider_ZoomFactorChanged(object sender, EventArgs e) {
			UpdateControlDesignBorders();
		}
		/// <summary>
		/// The field list follows only a single selection; otherwise it keeps its previous element.
		/// </summary>
		void selectionService_SelectionChanged(object sender, EventArgs e) {
			RaiseFontPropertiesChanged();
			RaiseBorderPropertiesChanged();
			var selectionService = DesignServices.Resolve<ISelectionService>();
			var controls = selectionService.GetRealSelectionControls();
			if(controls.Count() == 1) {
				var info = controls.FirstOrDefault();
				var finder = DesignServices.Resolve<IFindControlService>();
				FieldListControlViewModel.Element = finder.Find(info.Name, info.DetailPath);
			}
			RaisePropertyChanged(() => StatusInfoDisplayText);
		}

		/// <summary>
		/// On error, StartDesignError is raised and the session id stays null. SmartTagService is
		/// resolved here so the container creates it before the page is set. The session id is
		/// stored before SetPageContent, so edits from the new page carry it.
		/// </summary>
		void Client_StartDesignCompleted(object sender, ScalarOperationCompletedEventArgs<ReportDesignerPage> e) {
			IsLoading = false;
			if(e.Error != null) {
				RaiseOperationError(e.Error, StartDesignError);
				return;
			}
			DesignServices.Resolve<SmartTagService>();
			reportSessionId = e.Result.ReportSessionId;
			SetPageContent(e.Result.Xaml);
			SetWatermark(e.Result.Watermark);
			SetPageData(e.Result.PageData);
			FieldListControlViewModel.LoadDataSources();
		}
	}
}
