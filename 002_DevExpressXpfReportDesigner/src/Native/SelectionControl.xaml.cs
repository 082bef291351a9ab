/*
 * Shows a selection frame with eight resize handles (four edges, four corners) and turns handle
 * drags into resize requests. Handles are shown or hidden from the ControlLayoutRules flags. The
 * drag events go in order: DragStarted blocks the cursor service and begins resizing, DragDelta
 * sends each step, and DragCompleted ends resizing and unblocks the cursor. Each DragDelta reports
 * a running total since the drag began; the positions dictionary keeps the last total for each
 * rule so that only the new part of the movement is forwarded.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using DevExpress.Utils;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.ReportDesigner.Services.Native;
using DevExpress.XtraPrinting.Native;
using DevExpress.Xpf.Utils;
using DevExpress.Xpf.ReportDesigner.Native;

namespace DevExpress.Xpf.ReportDesigner.Native {
	public partial class SelectionControl {
		public static readonly DependencyProperty IsPrimarySelectionProperty =
			DependencyPropertyManager.Register("IsPrimarySelection", typeof(bool), typeof(SelectionControl),
		new PropertyMetadata(false));
		/// <summary>
		/// Flags that choose which sides may be resized. A change goes through
		/// OnControlLayoutRulesChanged, which updates the visibility of the handles.
		/// </summary>
		public static readonly DependencyProperty ControlLayoutRulesProperty =
			DependencyPropertyManager.Register("ControlLayoutRules", typeof(ControlLayoutRules), typeof(SelectionControl),
		new PropertyMetadata(ControlLayoutRules.None, OnControlLayoutRulesChanged));
		/// <summary>
		/// Passed to the resize service when a drag starts, together with the selected controls
		/// captured by the constructor.
		/// </summary>
		public static readonly DependencyProperty ControlInfoProperty =
			DependencyPropertyManager.Register("ControlInfo", typeof(NameDetailPathPair), typeof(SelectionControl), new PropertyMetadata(null));
		public static readonly DependencyProperty BorderWidthProperty =
			DependencyPropertyManager.Register("BorderWidth", typeof(double), typeof(SelectionControl), new PropertyMetadata(0.0));
		public ControlLayoutRules ControlLayoutRules {
			get { return (ControlLayoutRules)GetValue(ControlLayoutRulesProperty); }
			set { SetValue(ControlLayoutRulesProperty, value); }
		}
		public bool IsPrimarySelection {
			get { return (bool)GetValue(IsPrimarySelectionProperty); }
			set { SetValue(IsPrimarySelectionProperty, value); }
		}
		public NameDetailPathPair ControlInfo {
			get { return (NameDetailPathPair)GetValue(ControlInfoProperty); }
			set { SetValue(ControlInfoProperty, value); }
		}
		public double BorderWidth {
			get { return (double)GetValue(BorderWidthProperty); }
			set { SetValue(BorderWidthProperty, value); }
		}
		/// <summary>
		/// Used as the border margin, so the frame sits this many units inside the control's edges.
		/// </summary>
		public const int SelectionOffset = 2;
		/// <summary>
		/// Tag sent with every cursor call and with block/unblock, so the cursor service can match
		/// this control's requests.
		/// </summary>
		const string CS_SELECTIONCONTROL_ID = "CS_SELECTIONCONTROL_ID";
		readonly IResizeService resizeService;
		readonly ICursorService cursorService;
		/// <summary>
		/// Last running total for each rule in the current drag. StartResizing creates a new
		/// dictionary, so totals never carry over from one drag to the next.
		/// </summary>
		Dictionary<ControlLayoutRules, Point> positions;
		/// <summary>
		/// Both services are required and throw through Guard when null; selectedControls is not
		/// checked and is only used when a drag starts.
		/// </summary>
		public SelectionControl(IResizeService resizeService, ICursorService cursorService,
			IEnumerable<NameDetailPathPair> selectedControls) {
			InitializeComponent();
			Guard.ArgumentNotNull(resizeService, "resizeService");
			Guard.ArgumentNotNull(cursorService, "cursorService");
			this.resizeService = resizeService;
			this.cursorService = cursorService;
			this.border.Margin = new Thickness(SelectionOffset);
			this.SubscribeToEvents(selectedControls);
			// The property callback does not run for the default value None, so the handles are
			// synced here. With the default, all eight are collapsed until the rules are set.
			OnControlLayoutRulesChanged(ControlLayoutRules);
		}
		void SubscribeToEvents(IEnumerable<NameDetailPathPair> selectedControls) {
			resizerLeft.MouseEnter += (o, e) => SetCursor(resizerLeft, Cursors.SizeWE);
			resizerRight.MouseEnter += (o, e) => SetCursor(resizerRight, Cursors.SizeWE);
			resizerTop.MouseEnter += (o, e) => SetCursor(resizerTop, Cursors.SizeNS);
			resizerBottom.MouseEnter += (o, e) => SetCursor(resizerBottom, Cursors.SizeNS);
			resizerLeftBottom.MouseEnter += (o, e) => SetCursor(resizerLeftBottom, Cursors.SizeNESW);
			resizerRightBottom.MouseEnter += (o, e) => SetCursor(resizerRightBottom, Cursors.SizeNWSE);
			resizerLeftTop.MouseEnter += (o, e) => SetCursor(resizerLeftTop, Cursors.SizeNWSE);
			resizerRightTop.MouseEnter += (o, e) => SetCursor(resizerRightTop, Cursors.SizeNESW);
			// Since C# 5 each pass of a foreach has its own variable, so each MouseLeave lambda
			// clears the cursor for its own handle.
			foreach(var resizerArea in new[]{ resizerLeft, resizerRight, resizerTop, resizerBottom, resizerLeftBottom, resizerRightBottom, resizerLeftTop, resizerRightTop }) {
				resizerArea.MouseLeave += (o, e) => ClearCursor(resizerArea);
				resizerArea.DragStarted += (o, e) => this.StartResizing(selectedControls);
				resizerArea.DragCompleted += (o, e) => this.EndResizing();
			}
			// Each handle resizes with its own rule: edges use one flag, corners combine two, e.g.
			// the top-left handle sends Left | Top.
			resizerLeft.DragDelta += (o, e) => Resize(ControlLayoutRules.Left, e.HorizontalChange, e.VerticalChange);
			resizerRight.DragDelta += (o, e) => Resize(ControlLayoutRules.Right, e.HorizontalChange, e.VerticalChange);
			resizerTop.DragDelta += (o, e) => Resize(ControlLayoutRules.Top, e.HorizontalChange, e.VerticalChange);
			resizerBottom.DragDelta += (o, e) => Resize(ControlLayoutRules.Bottom, e.HorizontalChange, e.VerticalChange);
			resizerLeftBottom.DragDelta += (o, e) => Resize(ControlLayoutRules.Left | ControlLayoutRules.Bottom, e.HorizontalChange, e.VerticalChange);
			resizerRightBottom.DragDelta += (o, e) => Resize(ControlLayoutRules.Right | ControlLayoutRules.Bottom, e.HorizontalChange, e.VerticalChange);
			resizerLeftTop.DragDelta += (o, e) => Resize(ControlLayoutRules.Left | ControlLayoutRules.Top, e.HorizontalChange, e.VerticalChange);
			resizerRightTop.DragDelta += (o, e) => Resize(ControlLayoutRules.Right | ControlLayoutRules.Top, e.HorizontalChange, e.VerticalChange);
		}
		/// <summary>
		/// Turns running totals into increments for each rule. The first event of a drag sends its
		/// values as they are; later events send the difference from the last total. Example for
		/// one rule: totals 5, 8, 12 send 5, 3, 4 to the resize service.
		/// </summary>
		void Resize(ControlLayoutRules rule, double horizontalChange, double verticalChange) {
			Point newSettings;
			if(positions.ContainsKey(rule)) {
				newSettings = new Point(
					horizontalChange - positions[rule].X,
					verticalChange - positions[rule].Y
				);
				positions[rule] = new Point(horizontalChange, verticalChange);
			} else {
				positions[rule] = new Point(horizontalChange, verticalChange);
				newSettings = positions[rule];
			}
			resizeService.Resize(rule, newSettings.X, newSettings.Y);
		}
		/// <summary>
		/// The dictionary must be reset before any DragDelta reaches Resize. The cursor is blocked
		/// so it stays the same while the mouse moves away from the handle.
		/// </summary>
		void StartResizing(IEnumerable<NameDetailPathPair> selectedControls) {
			positions = new Dictionary<ControlLayoutRules, Point>();
			cursorService.BlockService(CS_SELECTIONCONTROL_ID);
			resizeService.StartResizing(ControlInfo, selectedControls);
		}
		/// <summary>
		/// Resizing ends before the cursor is unblocked.
		/// </summary>
		void EndResizing() {
			this.resizeService.EndResizing();
			cursorService.UnblockService(CS_SELECTIONCONTROL_ID);
		}
		/// <summary>
		/// The resize cursor is set first, then further cursor changes are suppressed so it stays
		/// while the pointer is over the handle.
		/// </summary>
		void SetCursor(FrameworkElement element, Cursor cursor) {
			this.cursorService.SetCursor(element, cursor, CS_SELECTIONCONTROL_ID);
			this.cursorService.SetSuppressCursorChanging(true);
		}
		/// <summary>
		/// Reverse order of SetCursor: suppression is lifted first so that the reset to
		/// Cursors.None takes effect.
		/// </summary>
		void ClearCursor(FrameworkElement element) {
			this.cursorService.SetSuppressCursorChanging(false);
			this.cursorService.SetCursor(element, Cursors.None, CS_SELECTIONCONTROL_ID);
		}
		static void OnControlLayoutRulesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((SelectionControl)d).OnControlLayoutRulesChanged((ControlLayoutRules)e.NewValue);
		}
		/// <summary>
		/// An edge handle shows when its flag is set; a corner handle shows only when both of its
		/// flags are set. Example: Left | Top shows the left, top and left-top handles and
		/// collapses the other five.
		/// </summary>
		void OnControlLayoutRulesChanged(ControlLayoutRules value) {
			resizerLeft.Visibility = (value & ControlLayoutRules.Left) > ControlLayoutRules.None ? Visibility.Visible : Visibility.Collapsed;
			resizerTop.Visibility = (value & ControlLayoutRules.Top) > ControlLayoutRules.None ? Visibility.Visible : Visibility.Collapsed;
			resizerRight.Visibility = (value & ControlLayoutRules.Right) > ControlLayoutRules.None ? Visibility.Visible : Visibility.Collapsed;
			resizerBottom.Visibility = (value & ControlLayoutRules.Bottom) > ControlLayoutRules.None ? Visibility.Visible : Visibility.Collapsed;
			resizerLeftBottom.Visibility = (value & ControlLayoutRules.Left) > ControlLayoutRules.None && (value & ControlLayoutRules.Bottom) > ControlLayoutRules.None ? Visibility.Visible : Visibility.Collapsed;
			resizerLeftTop.Visibility = (value & ControlLayoutRules.Left) > ControlLayoutRules.None && (value & ControlLayoutRules.Top) > ControlLayoutRules.None ? Visibility.Visible : Visibility.Collapsed;
			resizerRightBottom.Visibility = (value & ControlLayoutRules.Right) > ControlLayoutRules.None && (value & ControlLayoutRules.Bottom) > ControlLayoutRules.None ? Visibility.Visible : Visibility.Collapsed;
			resizerRightTop.Visibility = (value & ControlLayoutRules.Right) > ControlLayoutRules.None && (value & ControlLayoutRules.Top) > ControlLayoutRules.None ? Visibility.Visible : Visibility.Collapsed;
		}
	}
}
