/*
 * Draggable margin handle that turns thumb drag events into resize calls on a margin resize
 * service. Starting a drag blocks the cursor service under a fixed id and starts resizing. Each
 * drag delta sends only the change since the previous delta. Completing the drag ends resizing and
 * unblocks the cursor service. Hovering shows a horizontal resize cursor and suppresses other
 * cursor changes until the mouse leaves.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using DevExpress.Utils;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.ReportDesigner.Services.Native;

namespace DevExpress.Xpf.ReportDesigner.Native {
	using CursorService = DevExpress.Xpf.Printing.ICursorService;
	public partial class MarginsResizer : UserControl {
		/// <summary>
		/// The same id is passed to both BlockService and UnblockService, so the block taken at
		/// drag start is the one released at drag end.
		/// </summary>
		const string CS_MARGINSRESIZER_ID = "CS_MARGINSRESIZER_ID";
		readonly IMarginResizeService marginResizeService;
		readonly CursorService cursorService;
		double previousPosition;
		public double MinMarginChange { get; set; }
		public double MaxMarginChange { get; set; }
		public NameDetailPathPair MarginInfo { get; private set; }
		public Side MarginType { get; private set; }
		IMarginResizeService MarginResizeService { get { return marginResizeService; } }
		public MarginsResizer(IMarginResizeService marginResizeService, CursorService cursorService, Side marginType) {
			InitializeComponent();
			Guard.ArgumentNotNull(cursorService, "cursorService");
			this.marginResizeService = marginResizeService;
			this.cursorService = cursorService;
			MarginType = marginType;
			// The margin side's name identifies this resizer, paired with an empty detail path.
			MarginInfo = new NameDetailPathPair(marginType.ToString(), string.Empty);
			// Both limits start as NaN until a caller assigns them.
			MinMarginChange = double.NaN;
			MaxMarginChange = double.NaN;
			SubscribeToEvents();
		}
		void SubscribeToEvents() {
			resizer.DragStarted += resizer_DragStarted;
			resizer.DragDelta += resizer_DragDelta;
			resizer.DragCompleted += resizer_DragCompleted;
			resizer.MouseEnter += resizer_MouseEnter;
			resizer.MouseLeave += resizer_MouseLeave;
		}
		void resizer_DragStarted(object sender, DragStartedEventArgs e) {
			cursorService.BlockService(CS_MARGINSRESIZER_ID);
			// Reset for each drag because HorizontalChange counts from the start of the drag.
			previousPosition = 0;
			MarginResizeService.StartResizing(this);
		}
		void resizer_DragDelta(object sender, DragDeltaEventArgs e) {
			// HorizontalChange is cumulative, so subtracting the previous value gives the step;
			// for example 5 then 12 sends 5, then 7.
			MarginResizeService.Resize(this, e.HorizontalChange - previousPosition);
			previousPosition = e.HorizontalChange;
		}
		void resizer_DragCompleted(object sender, DragCompletedEventArgs e) {
			MarginResizeService.EndResizing(this);
			cursorService.UnblockService(CS_MARGINSRESIZER_ID);
		}
		void resizer_MouseEnter(object sender, MouseEventArgs e) {
			cursorService.SetCursor(this, Cursors.SizeWE);
			cursorService.SetSuppressCursorChanging(true);
		}
		void resizer_MouseLeave(object sender, MouseEventArgs e) {
			cursorService.SetSuppressCursorChanging(false);
			cursorService.SetCursor(this, Cursors.None);
		}
	}
}
