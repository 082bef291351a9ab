/*
 * Tracks one drag of a band edge. StartResizing records the grip's mid-line in top-level
 * coordinates and draws an outline through the capture paint service. Resize adds up vertical
 * deltas and moves that outline. EndResizing erases the outline and, if the total is nonzero,
 * sends the height change to the change service and commits it. StartResizing must come first,
 * because it resets the running total and stores the position and size that the later calls reuse.
 * The service also keeps the list of resizer controls that the band resizers painter registers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpf.Printing.Native;
using DevExpress.Xpf.ReportDesigner.Native;
using System.Windows;
using DevExpress.Utils;
using DevExpress.Xpf.Utils;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Core;

namespace DevExpress.Xpf.ReportDesigner.Services.Native
{
    public class BandResizeService : IBandResizeService
    {
        /// <summary>
        /// One fixed key means only one resize outline can exist at a time, and Draw ignores a
        /// second request while that outline is active.
        /// </summary>
        const string BAND_RESIZE_SERVICE_CAPTURE_ID = "BAND_RESIZE_SERVICE_CAPTURE_ID";

        ICapturePaintService CapturePaintService { get { return capturePaintService; } }
        UIElement TopLevelVisual { get { return topLevelVisualProvider.GetTopLevelVisual(); } }
        double ZoomFactor { get { return zoomFactorProvider.ZoomFactor; } }

        readonly ICapturePaintService capturePaintService;
        readonly ITopLevelVisualProvider topLevelVisualProvider;
        readonly IZoomFactorProvider zoomFactorProvider;
        readonly IChangeService changeService;
        readonly List<DevExpress.Xpf.ReportDesigner.Native.BandResizer> bandResizerList = new List<DevExpress.Xpf.ReportDesigner.Native.BandResizer>();

        public BandResizeService(ICapturePaintService capturePaintService, ITopLevelVisualProvider topLevelVisualProvider, IZoomFactorProvider zoomFactorProvider, IChangeService changeService) {
            Guard.ArgumentNotNull(capturePaintService, "capturePaintService");
            Guard.ArgumentNotNull(topLevelVisualProvider, "topLevelVisualProvider");
            Guard.ArgumentNotNull(zoomFactorProvider, "zoomFactorProvider");
            Guard.ArgumentNotNull(changeService, "changeService");
            this.capturePaintService = capturePaintService;
            this.topLevelVisualProvider = topLevelVisualProvider;
            this.zoomFactorProvider = zoomFactorProvider;
            this.changeService = changeService;
        }

        /// <summary>
        /// Drag state shared by StartResizing, Resize and EndResizing: the start Y and X in
        /// top-level coordinates, the summed unzoomed height change, and the outline size.
        /// </summary>
        double resizeYStart;
        double heightChange;
        double x;
        Size captureSize;

        /// <summary>
        /// Explicit accessors wrap the private delegate fields declared at the end of the class.
        /// </summary>
        public event EventHandler<ValueChangedEventArgs<double>> Resizing {
            add { resizing += value; }
            remove { resizing -= value; }
        }
        public event EventHandler<ValueChangedEventArgs<double>> ResizeCompleted {
            add { resizeCompleted += value; }
            remove { resizeCompleted -= value; }
        }

        public void StartResizing(DevExpress.Xpf.ReportDesigner.Native.BandResizer bandResizer) {
            heightChange = 0;

            // Uses the resizer's vertical middle, floored, as the outline line; for example, a
            // resizer of height 3 gives Y = 1.
            Point point = bandResizer.TranslatePoint(new Point(0, Math.Floor(bandResizer.Height / 2)), TopLevelVisual);
            resizeYStart = point.Y;
            x = point.X;
            // The outline is as wide as the resizer and 1/ZoomFactor high, so at zoom 2 it is 0.5
            // high; the border thickness uses the same inverse scaling.
            captureSize = new Size(bandResizer.ActualWidth, 1 / ZoomFactor);

            CapturePaintService.Draw(BAND_RESIZE_SERVICE_CAPTURE_ID, point, TopLevelVisual, captureSize);

            OnResizing(bandResizer, heightChange);
        }
        public void Resize(DevExpress.Xpf.ReportDesigner.Native.BandResizer bandResizer, double verticalChange) {
            // verticalChange is summed unscaled, and the outline offset multiplies the total by
            // the zoom factor: deltas of 4 and 6 at zoom 2 move the outline 20 below its start.
            heightChange += verticalChange;

            CapturePaintService.Change(BAND_RESIZE_SERVICE_CAPTURE_ID, new Point(x, resizeYStart + heightChange * ZoomFactor), TopLevelVisual, captureSize);

            OnResizing(bandResizer, heightChange);
        }
        /// <summary>
        /// The outline is erased and listeners are notified even when nothing moved; only a nonzero
        /// total reaches the change service.
        /// </summary>
        public void EndResizing(DevExpress.Xpf.ReportDesigner.Native.BandResizer bandResizer, Side side) {
            CapturePaintService.Erase(BAND_RESIZE_SERVICE_CAPTURE_ID);
            OnResizedCompleted(bandResizer, heightChange);
            if (heightChange != 0) {
                AcceptChanges(bandResizer.BandInfo.Name, side);
            }
        }

        private void AcceptChanges(string bandName, Side side) {
            // Only the height argument is nonzero. A bottom-side resizer passes the total as it
            // is, and any other side negates it, so a total of 10 is sent as -10.
            changeService.Resize(bandName, 0, 0, 0, side == Side.Bottom ? heightChange : -heightChange);
            changeService.CommitChanges();
        }

        public IEnumerable<DevExpress.Xpf.ReportDesigner.Native.BandResizer> GetBandResizers() {
            return bandResizerList;
        }
        /// <summary>
        /// The painter clears this list before each decorating pass, so the list holds only the
        /// current resizers.
        /// </summary>
        public void ClearBandResizers() {
            bandResizerList.Clear();
        }
        /// <summary>
        /// A resizer already in the list is skipped, so registering it again adds no duplicate.
        /// </summary>
        public void AddBandResizer(DevExpress.Xpf.ReportDesigner.Native.BandResizer bandResizer) {
            if (bandResizerList.Contains(bandResizer))
                return;
            bandResizerList.Add(bandResizer);
        }

        /// <summary>
        /// The old value is reported as NaN; only the running total is carried, as the new value.
        /// </summary>
        void OnResizedCompleted(DevExpress.Xpf.ReportDesigner.Native.BandResizer bandResizer, double change) {
            if (resizeCompleted != null)
                resizeCompleted(bandResizer, new ValueChangedEventArgs<double>(double.NaN, change));
        }
        void OnResizing(DevExpress.Xpf.ReportDesigner.Native.BandResizer bandResizer, double change) {
            if (resizing != null)
                resizing(bandResizer, new ValueChangedEventArgs<double>(double.NaN, change));
        }

        EventHandler<ValueChangedEventArgs<double>> resizing;
        EventHandler<ValueChangedEventArgs<double>> resizeCompleted;
    }
}
