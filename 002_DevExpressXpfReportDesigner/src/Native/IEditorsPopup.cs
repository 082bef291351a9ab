/*
 * Declares two popup contracts: one hosts control editors next to a target element and takes a
 * zoom factor, and the other shows a balloon beside a target rectangle inside an available area.
 */
using System.Windows;

namespace DevExpress.Xpf.ReportDesigner.Native {
	public interface IEditorsPopup {
		FrameworkElement Target { get; set; }
		UIElement FocusedElement { get; set; }
		UIElement TopLevelVisualElement { get; set; }
		Thickness TargetMargins { get; set; }
		EditorsPopupViewModel Model { get; set; }
		System.Drawing.ContentAlignment TargetCornerPosition { get; set; }
		bool IsOpened { get; }
		void Show(Rect availableRect, double zoomFactor);
		void MoveToTarget(Rect availableRect, double zoomFactor);
		void Hide();
	}
	public interface IBalloonPopup {
		bool IsOpen { get; }
		System.Drawing.ContentAlignment TargetCornerPosition { get; set; }
		UIElement TopLevelVisual { set; }
		void Show(Rect targetRect, UIElement focusedElement, Thickness targetMargins, Rect availableRect);
		void Hide();
	}
}
