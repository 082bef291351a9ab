/*
 * Reports whether Control or Alt is held and which element currently has focus.
 */
using System.Windows;

namespace DevExpress.Xpf.ReportDesigner.Services {
	public interface IKeyboardService {
		bool IsControlPressed { get; }
		bool IsAltPressed { get; }
		DependencyObject FocusedElement { get; }
	}
}
