/*
 * Paints a design border around one control, flagged as band or not, and erases all borders.
 */
using System.Windows;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
	public interface IControlDesignBorderPainter {
		void Paint(FrameworkElement targetControl, bool isBand);
		void EraseAll();
	}
}
