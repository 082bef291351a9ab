/*
 * Says whether a selection change replaces, adds to or removes from the selection.
 */
namespace DevExpress.Xpf.ReportDesigner.Services.Native {
	public enum SelectionTypes { Replace, Add, Remove }
}
