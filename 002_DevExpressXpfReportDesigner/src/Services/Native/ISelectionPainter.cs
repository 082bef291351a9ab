/*
 * Paints selection for an element and its twins under ControlLayoutRules, distinguishing real
 * selection from other painting, and can erase everything it painted.
 */
using DevExpress.XtraPrinting.Native;
using DevExpress.Xpf.ReportDesigner.Native;
using System.Collections.Generic;
using System.Windows;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
	public interface ISelectionPainter {
		void Paint(FrameworkElement element, IEnumerable<FrameworkElement> twins, ControlLayoutRules rules, bool isRealSelection);
		void EraseAll();
		/// <summary>
		/// Gives the painter the set of selected controls as name and detail path pairs.
		/// </summary>
		void SetSelectedControls(IEnumerable<NameDetailPathPair> selectedControls);
	}
}
