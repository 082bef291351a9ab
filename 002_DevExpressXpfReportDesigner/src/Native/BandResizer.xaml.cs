/*
 * A drag handle on the edge of a report band that resizes the band through IBandResizeService. On
 * drag start it blocks the cursor service and looks up the band element by name and detail path to
 * cap how far the band may shrink. It then reports start, incremental steps and end to the resize
 * service. Mouse enter and leave show and release the vertical sizing cursor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using DevExpress.Xpf.ReportDesigner.Services.Native;
using DevExpress.Xpf.Printing;
using DevExpress.Utils;
using DevExpress.Xpf.Utils;
using DevExpress.Xpf.Core;
namespace DevExpress.Xpf.ReportDesigner.Native {
    public partial class BandResizer : UserControl {
        public static readonly DependencyProperty UseDottedBrushProperty = DependencyPropertyManager.Register("UseDottedBrush", typeof(bool), typeof(BandResizer), new PropertyMetadata(false));

        /// <summary>
        /// Key under which the cursor service is blocked for the whole drag. The same key must
        /// unblock it on completion.
        /// </summary>
        const string CS_BANDRESIZER_ID = "CS_BANDRESIZER_ID";
        /// <summary>
        /// The smallest band height allowed. It is subtracted when computing the largest allowed
        /// change.
        /// </summary>
        const double minBandHeight = 1;

        readonly IBandResizeService bandResizeService;
        readonly IFindControlService findControlService;
        readonly Side side;
        readonly ICursorService cursorService;
        /// <summary>
        /// The largest shrink allowed in this drag, set on drag start.
        /// </summary>
        double maxHeightChange;
        /// <summary>
        /// Total change accepted so far in this drag.
        /// </summary>
        double heightChange;
        /// <summary>
        /// Total already applied before the current event, used to turn the running total into a
        /// step.
        /// </summary>
        double previousHeightChange;

        public double MinHeightChange { get; set; }
        public NameDetailPathPair BandInfo { get; private set; }

        IBandResizeService BandResizeService { get { return bandResizeService; } }

        public bool UseDottedBrush {
            get { return (bool)GetValue(UseDottedBrushProperty); }
            set { SetValue(UseDottedBrushProperty, value); }
        }

        public BandResizer(IBandResizeService bandResizeService, ICursorService cursorService, IFindControlService findControlService, NameDetailPathPair bandInfo, Side side) {
            InitializeComponent();
            Guard.ArgumentNotNull(bandInfo, "bandInfo");
            Guard.ArgumentNotNull(cursorService, "cursorService");
            this.bandResizeService = bandResizeService;
            this.cursorService = cursorService;
            this.findControlService = findControlService;
            BandInfo = bandInfo;
            this.side = side;
            SubscribeToEvents();
        }

        void SubscribeToEvents() {
            resizer.DragStarted += resizer_DragStarted;
            resizer.DragDelta += resizer_DragDelta;
            resizer.DragCompleted += resizer_DragCompleted;
            resizer.MouseEnter += resizer_MouseEnter;
            resizer.MouseLeave += resizer_MouseLeave;
        }

        /// <summary>
        /// Blocks the cursor service, finds the band element and caps the change at band height
        /// minus handle height minus 1. For example, a band of 100 with a handle of 4 allows 95.
        /// Both counters reset before the resize service starts.
        /// </summary>
        void resizer_DragStarted(object sender, DragStartedEventArgs e) {
            cursorService.BlockService(CS_BANDRESIZER_ID);
            FrameworkElement targetElement = findControlService.Find(BandInfo.Name, BandInfo.DetailPath);
            maxHeightChange = targetElement.Height - this.Height - minBandHeight;
            this.heightChange = 0;
            this.previousHeightChange = 0;
            BandResizeService.StartResizing(this);
        }
        void resizer_DragDelta(object sender, DragDeltaEventArgs e) {
            // VerticalChange is treated as a running total from drag start, so the amount already
            // applied is subtracted to get this event's step. For example, totals 5 then 8 give
            // steps 5 and 3.
            double newMouseVerticalPosDelta = this.previousHeightChange != 0 ? e.VerticalChange - this.previousHeightChange : e.VerticalChange;
            double newHeightChange = this.heightChange + newMouseVerticalPosDelta;
            // A bottom handle shrinks the band with negative change, and a top handle with
            // positive change. A step past the cap is dropped without updating the counters, so
            // the next event is measured from the last accepted total.
            if(this.side == Side.Bottom && -newHeightChange > this.maxHeightChange)
                return;
            if(this.side == Side.Top && newHeightChange > this.maxHeightChange)
                return;
            this.heightChange = newHeightChange;
            // The service receives the step, not the total.
            BandResizeService.Resize(this, newMouseVerticalPosDelta);
            this.previousHeightChange = this.heightChange;
        }
        /// <summary>
        /// The side tells the service which edge was dragged. The cursor service is released only
        /// after resizing ends.
        /// </summary>
        void resizer_DragCompleted(object sender, DragCompletedEventArgs e) {
            BandResizeService.EndResizing(this, side);
            cursorService.UnblockService(CS_BANDRESIZER_ID);
        }

        void resizer_MouseEnter(object sender, MouseEventArgs e) {
            // Shows the vertical sizing cursor and stops other cursor changes while the pointer is
            // over the handle.
            cursorService.SetCursor(this, Cursors.SizeNS);
            cursorService.SetSuppressCursorChanging(true);
        }

        void resizer_MouseLeave(object sender, MouseEventArgs e) {
            // Lifts the suppression before resetting the cursor.
            cursorService.SetSuppressCursorChanging(false);
            cursorService.SetCursor(this, Cursors.None);
        }
    }
}
