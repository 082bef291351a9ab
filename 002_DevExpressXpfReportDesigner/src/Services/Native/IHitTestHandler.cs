/*
 * Receives left-button down, left-button up and mouse move events together with the
 * FrameworkElement each came from.
 */
using System.Windows;
using System.Windows.Input;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
	public interface IHitTestHandler {
		void HandleMouseLeftButtonDown(MouseButtonEventArgs e, FrameworkElement source);
		void HandleMouseLeftButtonUp(MouseButtonEventArgs e, FrameworkElement source);
		void HandleMouseMove(MouseEventArgs e, FrameworkElement source);
	}
}
