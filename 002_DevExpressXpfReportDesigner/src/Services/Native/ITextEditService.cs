/*
 * Edits text on one element: Edit starts editing, and EndEdit submits or drops the changes.
 */
using System;
using System.Windows;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
	public interface ITextEditService {
		/// <summary>
		/// TextEditStarted and TextEditCompleted signal the start and end of an edit session, and
		/// IsEditing tells whether one is open.
		/// </summary>
		event EventHandler<EventArgs> TextEditStarted;
		event EventHandler<EventArgs> TextEditCompleted;
		bool IsEditing { get; }
		void Edit(FrameworkElement element);
		void EndEdit(bool submitChanges);
		/// <summary>
		/// Properties are read and written by DependencyProperty.
		/// </summary>
		void SetPropertyValue(DependencyProperty property, object value);
		object GetPropertyValue(DependencyProperty property);
	}
}
