/*
 * Scroll info for a page that can be dragged to negative positions, with extent and transforms
 * derived from its position.
 */
namespace DevExpress.Xpf.ReportDesigner.Native {
	using System;
	using System.Linq;
	using System.Windows;
	using DevExpress.Xpf.Printing;
	using DevExpress.Xpf.Printing.Native;
	using DevExpress.Xpf.Utils;
	using DevExpress.Utils;
	internal class DraggingSimpleScrollInfo : SimpleScrollInfo {
		Point pageWithMarginPosition = new Point();
		public DraggingSimpleScrollInfo(FrameworkElement scrollablePageView, IPreviewModel model, Thickness pageMargin)
			: base(scrollablePageView, model, pageMargin) {
		}
		public override double ExtentWidth {
			get {
				// A negative position adds its overshoot to the larger of viewport and page: X =
				// -50, viewport 800, page 600 gives 850; X = 30 gives 630.
				return PageWithMarginPosition.X >= 0 ? PageWithMarginPosition.X + ScrollablePageViewWidth :
					Math.Abs(PageWithMarginPosition.X) + Math.Max(ViewportWidth, ScrollablePageViewWidth);
			}
		}
		public override double ExtentHeight {
			get {
				return PageWithMarginPosition.Y >= 0 ? PageWithMarginPosition.Y + ScrollablePageViewHeight :
					Math.Abs(PageWithMarginPosition.Y) + Math.Max(ViewportHeight, ScrollablePageViewHeight);
			}
		}
		public override Point PageWithMarginPosition {
			get { return pageWithMarginPosition; }
			set {
				// Extents derive from this position, so every assignment invalidates the scroll
				// info.
				pageWithMarginPosition = value;
				InvalidateScrollInfo();
			}
		}
		public override double GetTransformX() {
			// When the extent fits in the viewport, no scrolling applies and the offset is
			// ignored.
			return ExtentWidth > ViewportWidth ? -HorizontalOffset : 0;
		}
		public override double GetTransformY() {
			return ExtentHeight > ViewportHeight ? -VerticalOffset : 0;
		}
	}
}
