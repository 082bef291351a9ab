using System.Collections;
using DevExpress.Printing.Core;

namespace DevExpress.Xpf.ReportDesigner.Native {
	/// <summary>
	/// A node of the field list: a data member, a data source or a control to drop.
	/// </summary>
	public interface IFieldListNode {
		string DisplayName { get; }
		FieldListNodeSpecifics Specifics { get; }
		IList ChildNodes { get; }
		bool IsEmpty { get; }
	}
}
