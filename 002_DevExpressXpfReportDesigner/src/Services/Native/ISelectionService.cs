/*
 * Tracks selected controls by name and detail path, with a primary selection and a count, and
 * raises SelectionChanged.
 */
using DevExpress.Xpf.ReportDesigner.Native;
using System.Collections.ObjectModel;
using System.Windows;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
	public interface ISelectionService {
		NameDetailPathPair PrimarySelection { get; }
		int SelectionCount { get; }
		bool IsControlSelected(string name);
		/// <summary>
		/// Returns the real selection as a read-only collection, so callers cannot change it
		/// directly.
		/// </summary>
		ReadOnlyCollection<NameDetailPathPair> GetRealSelectionControls();
		/// <summary>
		/// BeginSelect and EndSelect form a pair of calls around selection changes.
		/// </summary>
		void BeginSelect();
		void EndSelect();
		void SelectControl(string name, string detailPath);
		/// <summary>
		/// This overload also takes a SelectionTypes value saying how the control joins the
		/// selection.
		/// </summary>
		void SelectControl(string name, string detailPath, SelectionTypes selectionType);
		void ChangeDetailPath(string name, string newDetailPath);
		void ResetSelection();
		event System.EventHandler SelectionChanged;
	}
}
