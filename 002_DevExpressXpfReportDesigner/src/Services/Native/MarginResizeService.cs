/*
 * Tracks a drag of a page-margin resizer, drawing a thin vertical guide through the capture-paint
 * service and raising Resizing as it moves. StartResizing must come first: it resets the
 * accumulated change and places the guide at the resizer's horizontal middle in top-level
 * coordinates. Resize adds up horizontal deltas and clamps the total to the resizer's limits.
 * EndResizing erases the guide and raises ResizeCompleted. When the change is nonzero, it also
 * commits the new margin through the change service.
 */
using System;
using System.Windows;
using DevExpress.Utils;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.ReportDesigner.Native;

namespace DevExpress.Xpf.ReportDesigner.Services.Native
{
	public class MarginResizeService: IMarginResizeService {
		const string MARGIN_RESIZE_SERVICE_CAPTURE_ID = "MARGIN_RESIZE_SERVICE_CAPTURE_ID";
		readonly ICapturePaintService capturePaintService;
		readonly ITopLevelVisualProvider topLevelVisualProvider;
		readonly IZoomFactorProvider zoomFactorProvider;
		readonly IChangeService changeService;
		/// <summary>
		/// resizeXChange is the raw sum of deltas; marginChange is that sum after clamping.
		/// </summary>
		double resizeXChange;
		double resizeXStart;
		double marginChange;
		double y;
		Size captureSize;
		ICapturePaintService CapturePaintService { get { return capturePaintService; } }
		UIElement TopLevelVisual { get { return topLevelVisualProvider.GetTopLevelVisual(); } }
		public MarginResizeService(ICapturePaintService capturePaintService,
		                           ITopLevelVisualProvider topLevelVisualProvider,
		                           IZoomFactorProvider zoomFactorProvider, IChangeService changeService) {
			Guard.ArgumentNotNull(capturePaintService, "capturePaintService");
			Guard.ArgumentNotNull(topLevelVisualProvider, "topLevelVisualProvider");
			Guard.ArgumentNotNull(zoomFactorProvider, "zoomFactorProvider");
			Guard.ArgumentNotNull(changeService, "changeService");
			this.capturePaintService = capturePaintService;
			this.topLevelVisualProvider = topLevelVisualProvider;
            this.zoomFactorProvider = zoomFactorProvider;
            this.changeService = changeService;
		}

		public event EventHandler<ValueChangedEventArgs<double>> Resizing;
		public event EventHandler<ValueChangedEventArgs<double>> ResizeCompleted;

		public void StartResizing(MarginsResizer marginsResizer) {
			resizeXChange = 0d;
			marginChange = 0d;
			var topLeft = marginsResizer.TranslatePoint(
				new Point(Math.Floor(marginsResizer.Width/2), 0d), TopLevelVisual);
			resizeXStart = topLeft.X;
			y = topLeft.Y;
			// The guide is one over the zoom factor wide (0.5 at zoom 2) and as tall as the
			// resizer.
			captureSize = new Size(1 / zoomFactorProvider.ZoomFactor, marginsResizer.ActualHeight);
			CapturePaintService.Draw(MARGIN_RESIZE_SERVICE_CAPTURE_ID, topLeft, TopLevelVisual, captureSize);
			OnResizing(marginsResizer, marginChange);
		}

		public void Resize(MarginsResizer marginsResizer, double horizontalChange) {
			resizeXChange += horizontalChange;
			marginChange = resizeXChange;
			// A NaN limit means no bound. A raw sum of 30 with a maximum of 20 gives 20, and -15
			// with a minimum of -10 gives -10. The minimum is applied last, so it wins if the two
			// limits conflict.
			if (!DoubleExtension.IsNotNumber(marginsResizer.MaxMarginChange))
				marginChange = Math.Min(marginsResizer.MaxMarginChange, marginChange);
			if (!DoubleExtension.IsNotNumber(marginsResizer.MinMarginChange))
				marginChange = Math.Max(marginsResizer.MinMarginChange, marginChange);
			// The guide's x is scaled by the zoom factor: a start of 200, a change of 10 and zoom
			// 1.5 place it at 215.
			CapturePaintService.Change(MARGIN_RESIZE_SERVICE_CAPTURE_ID,
			                           new Point(resizeXStart + marginChange * zoomFactorProvider.ZoomFactor, y),
			                           TopLevelVisual, captureSize);
			OnResizing(marginsResizer, marginChange);
		}

		public void EndResizing(MarginsResizer marginsResizer) {
			CapturePaintService.Erase(MARGIN_RESIZE_SERVICE_CAPTURE_ID);
			OnResizedCompleted(marginsResizer, marginChange);
			// A zero net change raises ResizeCompleted but commits nothing.
			if (marginChange != 0d)
				AcceptChanges(marginsResizer.MarginType);
		}

		/// <summary>
		/// A left margin passes the change as the first argument; a right margin passes it negated
		/// as the second. Convert.ToInt32 rounds to the nearest integer with halves to even, so 2.5
		/// becomes 2. Any other side throws NotSupportedException.
		/// </summary>
		void AcceptChanges(Side marginType) {
			switch (marginType) {
				case Side.Right:
					changeService.ChangeMargins(0, -Convert.ToInt32(marginChange));
					changeService.CommitChanges();
					break;
				case Side.Left:
					changeService.ChangeMargins(Convert.ToInt32(marginChange), 0);
					changeService.CommitChanges();
					break;
				default:
					throw new NotSupportedException("MarginType");
			}
		}

		/// <summary>
		/// Both events send the resizer as sender, NaN as the old value and the clamped change as
		/// the new value.
		/// </summary>
		void OnResizedCompleted(MarginsResizer marginsResizer, double change) {
			if (ResizeCompleted != null)
				ResizeCompleted(marginsResizer, new ValueChangedEventArgs<double>(Double.NaN, change));
		}

		void OnResizing(MarginsResizer marginsResizer, double change) {
			if (Resizing != null)
				Resizing(marginsResizer, new ValueChangedEventArgs<double>(Double.NaN, change));
		}
	}
}
