/*
 * Runs the designer's round trip with the report service. StartDesign checks the identity, drops
 * any earlier session and client, and requests a design page. Edits from the design services reach
 * InvokeEditActions, which sends one batch for the session. When the reply arrives, the new page
 * XAML replaces the old one and follow-up invokers run for each action type. DesignServices is the
 * registry every helper is resolved from, so the constructor fills it before SubscribeEvents and
 * the field list view model resolve from it. Selection getters and setters go through
 * GetPropertyCore and SetPropertyCore, and page settings and watermark edits go out through the
 * change service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.Printing.Native;
using DevExpress.Utils.IoC;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DevExpress.XtraPrinting.XamlExport;
using DevExpress.Utils;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.Xpf.ReportDesigner.ServiceModel;
using System.ComponentModel;
using DevExpress.Printing.Core;
using DevExpress.Xpf.ReportDesigner.Native;
using DevExpress.Xpf.ReportDesigner.Services;
using DevExpress.Xpf.ReportDesigner.Services.Native;
using DevExpress.Data.Utils.ServiceModel;

namespace DevExpress.Xpf.ReportDesigner {
	public partial class ReportDesignerViewModel {

		InstanceIdentity instanceIdentity;
		ReportDesignerCommandContainer commandContainer;

		/// <summary>
		/// Setting this also raises ReportName, because ReportName is read from this identity.
		/// </summary>
		public InstanceIdentity InstanceIdentity {
			get { return instanceIdentity; }
			set {
				instanceIdentity = value;
				RaisePropertyChanged(() => ReportName);
				RaisePropertyChanged(() => InstanceIdentity);
			}
		}

		readonly IWatermarkService watermarkService;

		/// <summary>
		/// Each page content is decorated by these types in list order (see ProcessPageContent),
		/// each resolved from DesignServices.
		/// </summary>
		readonly List<Type> decoratorTypes = new List<Type>();
		/// <summary>
		/// Handed to the DrawingContainerProvider registered in InitializeServices.
		/// </summary>
		readonly Canvas drawingContainer = new Canvas();
		/// <summary>
		/// Holds the page settings; its PageSettingsChanged is forwarded to the change service,
		/// except while SetPageData loads settings from the service.
		/// </summary>
		readonly PrintingSystemBase printingSystem = new PrintingSystemBase();
		/// <summary>
		/// Builds service clients from ServiceUri or from an assigned Factory; the lambda makes the
		/// default factory for an address.
		/// </summary>
		readonly ServiceClientCreator<IReportDesignerServiceClient, IReportDesignerServiceClientFactory> clientCreator =
			new ServiceClientCreator<IReportDesignerServiceClient, IReportDesignerServiceClientFactory>((address => new ReportDesignerServiceClientFactory(address)));

		/// <summary>
		/// Created on first use of Client and set back to null by Clear.
		/// </summary>
		IReportDesignerServiceClient client;
		/// <summary>
		/// Null until a StartDesign call completes without error; Clear resets it.
		/// </summary>
		ReportSessionId reportSessionId;

		/// <summary>
		/// Null when the identity is null or is not a ReportNameIdentity; setting wraps the value
		/// in a new ReportNameIdentity through InstanceIdentity, so both notifications fire.
		/// </summary>
		public string ReportName {
			get {
				var id = InstanceIdentity as ReportNameIdentity;
				if(id == null) return null;
				return id.Value;
			}
			set { InstanceIdentity = new ReportNameIdentity(value); }
		}
		/// <summary>
		/// Acts only on a real change. The LaunchWizard command is then told to re-query whether it
		/// can execute.
		/// </summary>
		public string ServiceUri {
			get { return clientCreator.ServiceUri; }
			set {
				if(clientCreator.ServiceUri != value) {
					clientCreator.ServiceUri = value;
					RaisePropertyChanged(() => ServiceUri);
					CommandContainer.GetCommand(ReportDesignerCommand.LaunchWizard).RaiseCanExecuteChanged();
				}
			}
		}
		public IntegrityContainer DesignServices { get; internal set; }

		internal ReportSessionId ReportSessionId {
			get { return reportSessionId; }
		}
		public string SessionId {
			get {
				if(reportSessionId == null) return null;
				return reportSessionId.Value;
			}
		}

		/// <summary>
		/// The watermark service must be stored before anything else, because its EditCompleted is
		/// hooked and the same instance is registered in InitializeServices.
		/// </summary>
		internal ReportDesignerViewModel(IWatermarkService watermarkService) {
			Guard.ArgumentNotNull(watermarkService, "watermarkService");
			this.watermarkService = watermarkService;
			this.watermarkService.EditCompleted += watermarkService_EditCompleted;
			DesignServices = new IntegrityContainer();
			InitializeServices();
			decoratorTypes.AddRange(new Type[] { 
				typeof(SnapGridPainterService), 
				typeof(DrawingContainerIntruder),
				typeof(MarginsResizersPainter),
				typeof(BandResizersPainter),
				typeof(InsertEmptyImageControlService),
				typeof(InsertXRBindingDataMemberNameService)
			});
			SubscribeEvents();
			// The field list view model resolves its services from the container filled above.
			// CanApplyBinding is false, and FilterRootNode hides FieldListNoneNode items.
			FieldListControlViewModel = new FieldListControlViewModel(DesignServices.Resolve<IFieldListService>(), DesignServices.Resolve<EditorsPopupService>()) { CanApplyBinding = false };
			FieldListControlViewModel.FilterRootNode += FieldListControlViewModel_FilterRootNode; 
		}
		public ReportDesignerViewModel()
			: this(new WatermarkService()) {
		}

		/// <summary>
		/// RegisterType maps a contract to the type the container builds; RegisterInstance stores a
		/// ready object. PageContentProvider wraps GetPageContent, so it always reads the current
		/// pageContent field, and EditActionsInvoker routes edits to InvokeEditActions.
		/// </summary>
		void InitializeServices() {
			DesignServices.RegisterInstance(this);
			// base.DialogService is read here because this class's DialogService override resolves
			// from this same container.
			DesignServices.RegisterInstance(base.DialogService);
			DesignServices.RegisterInstance(new DrawingContainerProvider(drawingContainer));
			DesignServices.RegisterType<SnapGridPainterService, SnapGridPainterService>();
			DesignServices.RegisterType<DrawingContainerIntruder, DrawingContainerIntruder>();
			DesignServices.RegisterType<MarginsResizersPainter, MarginsResizersPainter>();
			DesignServices.RegisterType<BandResizersPainter, BandResizersPainter>();
			DesignServices.RegisterType<InsertEmptyImageControlService, InsertEmptyImageControlService>();
			DesignServices.RegisterType<InsertXRBindingDataMemberNameService, InsertXRBindingDataMemberNameService>();
			DesignServices.RegisterInstance<IPageContentProvider>(new PageContentProvider(GetPageContent));
			DesignServices.RegisterType<ISelectionService, SelectionService>();
			DesignServices.RegisterType<ISelectionPainter, SelectionPainter>();
			DesignServices.RegisterType<ICapturePaintService, CapturePaintService>();
			DesignServices.RegisterType<IResizeService, ResizeService>();
			DesignServices.RegisterType<IMoveService, MoveService>();
			DesignServices.RegisterType<IChangeService, ChangeService>();
			DesignServices.RegisterType<ITextEditService, TextEditService>();
			DesignServices.RegisterType<IBandResizeService, BandResizeService>();
			DesignServices.RegisterType<IMarginResizeService, MarginResizeService>();
			DesignServices.RegisterType<IKeyboardService, KeyboardService>();
			DesignServices.RegisterType<IHitTestHandler, HitTestHandler>();
			DesignServices.RegisterInstance<IEditActionsInvoker>(new EditActionsInvoker(InvokeEditActions));
			DesignServices.RegisterInstance(watermarkService);
			DesignServices.RegisterType<IControlEditorCreatorFactory, ControlEditorCreatorFactory>();
			DesignServices.RegisterType<IFieldListService, FieldListService>();
			DesignServices.RegisterType<IPageSettingsConfiguratorService, PageSettingsConfiguratorService>();
			DesignServices.RegisterType<IReportWizardLauncherService, ReportWizardLauncherService<DevExpress.Data.XtraReports.Wizard.ReportModel>>();
			DesignServices.RegisterType<IFindControlService, FindControlService>();
			DesignServices.RegisterType<IZoomFactorProvider, ZoomFactorProvider>();
			DesignServices.RegisterType<IDragDropService, DragDropService>();
			DesignServices.RegisterType<SmartTagService, SmartTagService>();
			DesignServices.RegisterType<EditorsPopupService, EditorsPopupService>();
			DesignServices.RegisterType<IControlDesignBorderPainter, ControlDesignBorderPainter>();
			DesignServices.RegisterType<IControlDesignBorderPaintService, ControlDesignBorderPaintService>();
			DesignServices.RegisterType<ITopLevelVisualProvider, FakeTopLevelVisualProvider>();
			// The factory is a shared singleton. This mapping is what lets GetAfterActionInvokers
			// find an invoker for a ChangeDataSourceAction.
			AfterActionInvokerFactory.Instance.RegisterInvoker<ChangeDataSourceAction, AfterChangeDataSourceActionInvoker>();
		}

		/// <summary>
		/// After Clear sets client to null, the next access creates a fresh client.
		/// </summary>
		internal IReportDesignerServiceClient Client {
			get { return client ?? (client = CreateClient()); }
		}

		internal XtraPrinting.Native.XpfWatermark Watermark {
			get { return watermark; }
		}
		
		internal XtraPageSettingsBase PageSettings {
			get { return printingSystem == null ? null : printingSystem.PageSettings; }
		}

		internal bool CanCreateServiceClient {
			get { return clientCreator.CanCreateClient; }
		}

		/// <summary>
		/// Clear runs first, so the previous session is released and its handlers are detached
		/// before new ones attach. IsLoading stays true until Client_StartDesignCompleted. The
		/// model itself goes as the call's user state.
		/// </summary>
		public void StartDesign() {
			ValidateInstanceIdentity();
			XamlCompatibility compatibility = XamlCompatibility.Silverlight;
			Clear();
			IsLoading = true;
			this.Client.StartDesignCompleted += Client_StartDesignCompleted;
			this.Client.StartDesignAsync(InstanceIdentity, compatibility, this);
			this.Client.InvokeReportEditingCompleted += Client_InvokeReportEditingCompleted;
			this.Client.SaveReportCompleted += Client_SaveReportCompleted;
		}
		/// <summary>
		/// Asks the service to drop the current session without waiting for the result, then
		/// detaches the handlers and closes the client. A second call does nothing, because both
		/// fields are already null.
		/// </summary>
		public void Clear() {
			if(reportSessionId != null) {
				this.Client.ClearReportAsync(reportSessionId, null);
				reportSessionId = null;
			}
			if(client != null) {
				this.Client.StartDesignCompleted -= Client_StartDesignCompleted;
				this.Client.InvokeReportEditingCompleted -= Client_InvokeReportEditingCompleted;
				this.Client.SaveReportCompleted -= Client_SaveReportCompleted;
				this.Client.CloseAsync();
				client = null;
			}
		}
		/// <summary>
		/// For example, ReportName = "" yields a ReportNameIdentity with an empty value, which hits
		/// the second check.
		/// </summary>
		void ValidateInstanceIdentity() {
			if(InstanceIdentity == null) throw new InvalidOperationException("Can't create a document because InstanceIdentity or ReportName is not set.");
			var id = InstanceIdentity as ReportNameIdentity;
			if(id != null && string.IsNullOrEmpty(id.Value)) throw new InvalidOperationException("Can't create a document because ReportName is not set.");
		}

		IReportDesignerServiceClient CreateClient() {
			return clientCreator.Create();
		}

		/// <summary>
		/// After each page content change, the toolbar and status properties are re-raised, margins
		/// are copied from the page into PageSettings, and design borders are redrawn.
		/// </summary>
		void SubscribeEvents() {
			IPageContentProvider provider = DesignServices.Resolve<IPageContentProvider>();
			provider.PageContentChanged += (s, e) => {
				RaiseFontPropertiesChanged();
				RaiseBorderPropertiesChanged();
				RaisePropertyChanged(() => StatusInfoDisplayText);
				UpdateMargins();
				UpdateControlDesignBorders();
			};
			printingSystem.PageSettingsChanged += printingSystem_PageSettingsChanged;
		}
		/// <summary>
		/// No selection returns defaultValue, and an active text editor is read through
		/// getPropertyInEditingMode. A single selected band is replaced by the band's inner
		/// controls. The first control found wins, skipping Ignore-mode controls when
		/// shouldIgnoreUnavailableTextEditing is set. For example, if a selected band holds two
		/// controls and the first has TextEditMode.Ignore, FontName reads the second.
		/// </summary>
		T GetPropertyCore<T>(T defaultValue, Func<FrameworkElement, T> getPropertyByControl, Func<T> getPropertyInEditingMode, bool shouldIgnoreUnavailableTextEditing) {
			if(SelectionService.SelectionCount == 0) return defaultValue;
			if(TextEditService.IsEditing) return getPropertyInEditingMode();
			var controls = new List<NameDetailPathPair>(SelectionService.GetRealSelectionControls());
			var finder = DesignServices.Resolve<IFindControlService>();
			if(controls.Count == 1) {
				var selectedControl = finder.Find(controls.First().Name, controls.First().DetailPath);
				if(selectedControl != null && DesignProperties.GetBrickOwnerType(selectedControl) == BrickOwnerType.Band) {
					controls.Clear();
					controls.AddRange(finder.FindAllBandInnerControlInfo(selectedControl));
				}
			}
			foreach(var info in controls) {
				var control = finder.Find(info.Name, info.DetailPath);
				if(control != null) {
					if(!shouldIgnoreUnavailableTextEditing || DesignProperties.GetTextEditMode(control) != TextEditMode.Ignore)
						return getPropertyByControl(control);
				}
			}
			return defaultValue;
		}
		/// <summary>
		/// Expands a single selected band the same way, but writes to every found control. It then
		/// commits once, so the edits go to the service as one batch. In editing mode only the
		/// editor is changed and nothing is committed.
		/// </summary>
		void SetPropertyCore(Action<NameDetailPathPair, FrameworkElement> setPropertyByControl, Action setPropertyInEditingMode) {
			if(TextEditService.IsEditing) {
				setPropertyInEditingMode();
				return;
			}
			var controls = new List<NameDetailPathPair>(SelectionService.GetRealSelectionControls());
			var finder = DesignServices.Resolve<IFindControlService>();
			if(controls.Count == 1) {
				var selectedControl = finder.Find(controls.First().Name, controls.First().DetailPath);
				if(selectedControl != null && DesignProperties.GetBrickOwnerType(selectedControl) == BrickOwnerType.Band) {
					controls.Clear();
					controls.AddRange(finder.FindAllBandInnerControlInfo(selectedControl));
				}
			}
			foreach(var info in controls) {
				var control = finder.Find(info.Name, info.DetailPath);
				if(control != null) {
					setPropertyByControl(info, control);
				}
			}
			ChangeService.CommitChanges();
		}
		/// <summary>
		/// Invokers are looked up by each action's runtime type, and types with no registered
		/// invoker give null and are dropped. The query is lazy and runs only when AfterActions
		/// enumerates it.
		/// </summary>
		IEnumerable<IAfterActionInvoker> GetAfterActionInvokers(IEnumerable<EditActionBase> actions) {
			return actions.Select(a => AfterActionInvokerFactory.Instance.Create(a.GetType())).Where(a => a != null);
		}

		/// <summary>
		/// While a request is pending, further batches are dropped, not queued. Page hit testing is
		/// off until the reply. The invokers travel as user state and come back in
		/// Client_InvokeReportEditingCompleted.
		/// </summary>
		void InvokeEditActions(EditActionBase[] actions, bool forceIsLoading) {
			if(!ignoreInvokeEditActions) {
				PageContent.IsHitTestVisible = false;
				ignoreInvokeEditActions = true;
				if(forceIsLoading)
					IsLoading = true;
				Client.InvokeReportEditingAsync(reportSessionId, actions, GetAfterActionInvokers(actions));
			}
		}

		/// <summary>
		/// Set by InvokeEditActions and cleared when the service replies.
		/// </summary>
		bool ignoreInvokeEditActions = false;
		/// <summary>
		/// Read by UpdateControlDesignBorders to choose repaint or erase.
		/// </summary>
		bool showControlDesignBorders = false;

		/// <summary>
		/// On success the reply is the new page XAML. The new element replaces the disabled one, so
		/// hit testing needs no reset. The pending flag is cleared before the after-action invokers
		/// run, so any edit they send goes through.
		/// </summary>
		void Client_InvokeReportEditingCompleted(object sender, ScalarOperationCompletedEventArgs<string> e) {
			IsLoading = false;
			// A cancelled or failed result keeps the old page, so hit testing is turned back on for
			// it.
			if(!TryProcessError(e))
				SetPageContent(e.Result);
			else
				PageContent.IsHitTestVisible = true;
			ignoreInvokeEditActions = false;
			AfterActions((IEnumerable<IAfterActionInvoker>)e.UserState);
		}
		/// <summary>
		/// Returns true for a cancelled call (silently) or a failed one (after showing the error).
		/// Only a clean result returns false.
		/// </summary>
		bool TryProcessError(System.ComponentModel.AsyncCompletedEventArgs e) {
			if(e.Cancelled) return true;
			if(e.Error != null) {
				DialogService.ShowInformation(e.Error.Message, PrintingLocalizer.GetString(PrintingStringId.Error));
				return true;
			}
			return false;
		}
		void AfterActions(IEnumerable<IAfterActionInvoker> invokers) {
			foreach(var invoker in invokers) {
				invoker.Invoke(DesignServices);
			}
		}
		void SetPageContent(string xaml) {
			SetPageContent(LoadFromXaml(xaml));
		}
		/// <summary>
		/// The first page sets pageCount to 1. Hot areas are invalidated for the new visual tree.
		/// PageContentChanged is delayed until the new element has loaded, so margin and border
		/// handlers see a page that is laid out.
		/// </summary>
		void SetPageContent(FrameworkElement pageContent) {
			this.pageContent = pageContent;
			if(PageCount == 0) {
				this.pageCount = 1;
				RaisePropertyChanged(() => PageCount);
			}
			RaisePropertyChanged(() => PageContent);
			RaisePropertyChanged(() => PageViewWidth);
			RaisePropertyChanged(() => PageViewHeight);

			var finder = DesignServices.Resolve<IFindControlService>();
			finder.InvalidateHotAreas();
			new OnLoadedScheduler().Schedule(() => {
				var provider = DesignServices.Resolve<IPageContentProvider>();
				provider.RaisePageContentChanged();
			}, pageContent);
		}
		static FrameworkElement LoadFromXaml(string xaml) {
			return XamlReaderHelper.Load(xaml);
		}
		void RaiseFontPropertiesChanged() {
			RaisePropertyChanged(() => FontName);
			RaisePropertyChanged(() => FontSize);
			RaisePropertyChanged(() => BackColor);
			RaisePropertyChanged(() => ForeColor);
		}
		void RaiseBorderPropertiesChanged() {
			RaisePropertyChanged(() => BorderColor);
			RaisePropertyChanged(() => BorderDashStyle);
			RaisePropertyChanged(() => BorderWidth);
			RaisePropertyChanged(() => CanEditBorderProperties);
			RaisePropertyChanged(() => CanEditBorderSides);
		}
		/// <summary>
		/// Raised only when there are subscribers; handlers can change the editorCreators list
		/// before it is used.
		/// </summary>
		internal void RaiseCustomizeReportControlEditor(FrameworkElement target, IList<IReportControlEditorCreator> editorCreators) {
			if(CustomizeReportControlEditor != null) {
				CustomizeReportControlEditor(this, new CustomizeReportControlEditorEventArgs(target, editorCreators));
			}
		}
		/// <summary>
		/// Acts only when IsWatermarkAssigned equals true. A false or unset value leaves the
		/// watermark alone.
		/// </summary>
		void watermarkService_EditCompleted(object sender, WatermarkServiceEventArgs e) {
			if(true.Equals(e.IsWatermarkAssigned)) {
				watermark = e.Watermark;
				var changeService = DesignServices.Resolve<IChangeService>();
				changeService.AssignWatermark(watermark);
				changeService.CommitChanges();
			}
		}

		/// <summary>
		/// A null array means the service sent no watermark. Otherwise the existing XpfWatermark
		/// object is restored in place.
		/// </summary>
		void SetWatermark(byte[] watermarkArray) {
			if(watermarkArray == null)
				return;
			using(var stream = new System.IO.MemoryStream(watermarkArray))
				Watermark.RestoreFromStream(stream);
		}

		/// <summary>
		/// The handler is detached during deserialization, so settings loaded from the service are
		/// not sent back as a change, and it is re-attached afterwards.
		/// </summary>
		void SetPageData(byte[] serializedPageData) {
			if(serializedPageData == null) return;
			printingSystem.PageSettingsChanged -= printingSystem_PageSettingsChanged;
			Helper.DeserializePageSettings(PageSettings, serializedPageData);
			printingSystem.PageSettingsChanged += printingSystem_PageSettingsChanged;
		}

		/// <summary>
		/// Copies the four margins of the rendered page into PageSettings.
		/// </summary>
		void UpdateMargins() {
			var pageMargins = PageContent.GetPageMargins();
			PageSettings.MarginsF.Left = pageMargins.Left;
			PageSettings.MarginsF.Top = pageMargins.Top;
			PageSettings.MarginsF.Right = pageMargins.Right;
			PageSettings.MarginsF.Bottom = pageMargins.Bottom;
		}

		void FieldListControlViewModel_FilterRootNode(object sender, FilterEventArgs e) {
			e.Accepted = !(e.Item is FieldListNoneNode);
		}

		/// <summary>
		/// Sends the whole PageSettings object and commits at once.
		/// </summary>
		void printingSystem_PageSettingsChanged(object sender, EventArgs e) {
			var changeService = DesignServices.Resolve<IChangeService>();
			changeService.ChangePageSettings(PageSettings);
			changeService.CommitChanges();
		}

		/// <summary>
		/// IsLoading is cleared in Client_SaveReportCompleted, whether the save failed or not.
		/// </summary>
		internal void SaveReport() {
			IsLoading = true;
			this.Client.SaveReportAsync(reportSessionId, null);
		}

		void Client_SaveReportCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e) {
			TryProcessError(e);
			IsLoading = false;
		}

		/// <summary>
		/// Restarting design releases the current session through Clear and loads the report again
		/// from the service.
		/// </summary>
		internal void DiscardReportChanges() {
			StartDesign();
		}

		/// <summary>
		/// Skips entries that cannot be found or are not loaded, so the array can be shorter than
		/// the selection.
		/// </summary>
		FrameworkElement[] GetSelectedControls() {
			var controlsInfo = SelectionService.GetRealSelectionControls();
			var result = new List<FrameworkElement>();
			foreach(var info in controlsInfo) {
				var control = DesignServices.Resolve<IFindControlService>().Find(info.Name, info.DetailPath);
				if(control != null && control.IsReallyLoaded())
					result.Add(control);
			}
			return result.ToArray();
		}

		/// <summary>
		/// Walks up the layout or visual parents, skipping the child itself, to the first element
		/// whose BrickOwnerType is a container. The result is null when there is none.
		/// </summary>
		internal static FrameworkElement GetParentContainer(FrameworkElement child) {
			var visualOrLogicalParentContainer = (FrameworkElement)child.FindLayoutOrVisualParentObject(element => {
				var ownerType = DesignProperties.GetBrickOwnerType(element);
				return !ReferenceEquals(child, element) && ownerType.HasValue && BrickOwnerTypeHelper.IsContainer(ownerType.Value);
			});
			return visualOrLogicalParentContainer;
		}

		/// <summary>
		/// Runs after each page content change, zoom change or toggle.
		/// </summary>
		void UpdateControlDesignBorders() {
			var paintService = DesignServices.Resolve<IControlDesignBorderPaintService>();
			if(showControlDesignBorders)
				paintService.RepaintAll();
			else
				paintService.EraseAll();
		}
	}
}
