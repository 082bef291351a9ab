/*
 * Hosts report-control editors inside a balloon popup and places it next to a target element. Show
 * and MoveToTarget first close any open popup, then hand placement to an OnLoadedScheduler keyed
 * on Target. The scheduled step measures Target against TopLevelVisualElement, scales it by the
 * zoom factor, opens the balloon and subscribes focus handlers. Those handlers ask the
 * EditorsPopupService to close the popup once keyboard focus leaves both the popup and the
 * top-level visual. Hide detaches the handlers, raises the before-close notification of
 * EditorServices and closes the balloon, and the selected tab index is kept between openings.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Xpf.ReportDesigner.Services;
using DevExpress.Xpf.Printing.Native;
using DevExpress.Utils;
using DevExpress.Xpf.Core;

namespace DevExpress.Xpf.ReportDesigner.Native {
	public partial class EditorsPopup : UserControl, IEditorsPopup {
		public EditorsPopup() {
			Initialize();
		 }

		/// <summary>
		/// Subscribing to Closing lets the service close this popup through Hide; with the
		/// parameterless constructor the service stays null, so the focus handlers then never close
		/// the popup.
		/// </summary>
		public EditorsPopup(EditorsPopupService editorsPopupService) {
			Initialize();
			Guard.ArgumentNotNull(editorsPopupService, "editorsPopupService");
			this.editorsPopupService = editorsPopupService;
			editorsPopupService.Closing += EditorsPopup_Closing;
		}

		void Initialize() {
			InitializeComponent();
			// The control becomes the balloon's child, and Popup must exist before IsOpened,
			// TargetCornerPosition or Hide are used, since they read it without a null check.
			Popup = new BalloonPopup() { Child = this, Model = new BalloonPopupViewModel() };
			editorsTabControl.SelectionChanged += editorsTabControl_SelectionChanged;
		}

		public FrameworkElement Target { get; set; }
		public UIElement FocusedElement { get; set; }
		public UIElement TopLevelVisualElement { get; set; }
		public Thickness TargetMargins { get; set; }

		Rect targetRect;
		EditorsPopupViewModel model;

		public EditorsPopupViewModel Model {
			get { return model; }
			set {
				model = value;
				DataContext = value;
			}
		}

		int selectedEditorIndex;

		readonly EditorsPopupService editorsPopupService;

		internal IBalloonPopup Popup { get; set; }

		public System.Drawing.ContentAlignment TargetCornerPosition {
			get { return Popup.TargetCornerPosition; }
			set { Popup.TargetCornerPosition = value; }
		}

		public bool IsOpened { get { return Popup.IsOpen; } }

		void EditorsPopup_Closing(object sender, EventArgs e) {
			Hide();
		}

		/// <summary>
		/// Hiding first detaches the focus handlers, so CalculateTargetAndShow does not attach them
		/// a second time.
		/// </summary>
		public void Show(Rect availableRect, double zoomFactor) {
			if(Popup.IsOpen) {
				Hide();
			}
			CalculateTargetAndShow(availableRect, zoomFactor);
		}
		/// <summary>
		/// Unlike Show, this only repositions a popup that is already open; a closed popup stays
		/// closed.
		/// </summary>
		public void MoveToTarget(Rect availableRect, double zoomFactor) {
			if(!Popup.IsOpen) {
				return;
			}
			Hide();
			CalculateTargetAndShow(availableRect, zoomFactor);
		}

		/// <summary>
		/// Handlers are detached even when the popup is already closed, so Hide can be called
		/// repeatedly; only an open popup raises the before-close notification and is hidden.
		/// </summary>
		public void Hide() {
			if(TopLevelVisualElement != null) {
				TopLevelVisualElement.LostKeyboardFocus -= TopLevelVisual_LostKeyboardFocus;
			}
			IsKeyboardFocusWithinChanged -= OnIsKeyboardFocusWithinChanged;
			if(!Popup.IsOpen) {
				return;
			}
			if(Model != null && Model.EditorServices != null) {
				Model.EditorServices.RaiseEditorBeforeClose();
			}
			Popup.Hide();
		}

		/// <summary>
		/// Nothing happens unless both TopLevelVisualElement and Target are set.
		/// </summary>
		void CalculateTargetAndShow(Rect availableRect, double zoomFactor) {
			if(TopLevelVisualElement != null && Target != null) {
				OnLoadedScheduler scheduler = new OnLoadedScheduler();
				scheduler.Schedule(() => {
					GeneralTransform transform = Target.TransformToVisual(TopLevelVisualElement);
					Point pt = transform.Transform(new Point(0, 0));
					// Only the top-left corner goes through the transform, and the size is scaled
					// separately: a 100x20 target at zoom 1.5 gives a 150x30 rectangle.
					Size size = new Size(Target.Width * zoomFactor, Target.Height * zoomFactor);
					targetRect = new Rect(pt, size);
					Popup.TopLevelVisual = TopLevelVisualElement;
					TopLevelVisualElement.LostKeyboardFocus += TopLevelVisual_LostKeyboardFocus;
					IsKeyboardFocusWithinChanged += OnIsKeyboardFocusWithinChanged;
					Popup.Show(targetRect, FocusedElement, TargetMargins, availableRect);
					if(editorsTabControl.Items.Count > 0) {
						// Restores the tab chosen during an earlier opening.
						editorsTabControl.SelectedIndex = selectedEditorIndex;
					}
				}, Target);
			}
		}

		void TopLevelVisual_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e) {
			if(IsKeyboardFocusWithin || editorsPopupService == null)
				return;
			editorsPopupService.ClosePopup();
		}
		/// <summary>
		/// Closes only when focus is in neither the popup nor TopLevelVisualElement, so moving
		/// focus back into the top-level visual keeps the popup open.
		/// </summary>
		void OnIsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e) {
			if(IsKeyboardFocusWithin || editorsPopupService == null)
				return;
			if(TopLevelVisualElement.IsKeyboardFocusWithin)
				return;
			editorsPopupService.ClosePopup();
		}
		/// <summary>
		/// The index is recorded only while the popup is open and editors are fully assigned, so
		/// tab changes during a rebuild of the editors do not overwrite the remembered choice.
		/// </summary>
		void editorsTabControl_SelectionChanged(object sender, TabControlSelectionChangedEventArgs e) {
			if(Model.AreEditorsAssigned && Popup.IsOpen) {
				selectedEditorIndex = editorsTabControl.SelectedIndex;
			}
		}
	}
}
