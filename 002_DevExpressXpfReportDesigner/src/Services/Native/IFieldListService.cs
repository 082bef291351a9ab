/*
 * Exposes the field list's root nodes as an observable collection, with a load call, a populated
 * event and binding of a node to an element.
 */
using System;
using System.Windows;
using DevExpress.Xpf.ReportDesigner.Native;
using System.Collections.ObjectModel;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
	public interface IFieldListService {
		ObservableCollection<IFieldListNode> RootNodes { get; }
		/// <summary>
		/// The matching node is delivered through the callback, not returned.
		/// </summary>
		void FindDataMemberNode(string dataMember, Action<FieldListNode> callback);
		void ApplyBinding(FrameworkElement element, FieldListNode node);
		void LoadDataSources();
		event EventHandler RootNodesPopulated;
	}
}
