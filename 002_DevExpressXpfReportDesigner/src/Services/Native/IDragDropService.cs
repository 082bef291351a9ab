/*
 * Handles dragging and dropping field list nodes, both through DragFieldListNodeEventArgs.
 */
namespace DevExpress.Xpf.ReportDesigner.Services.Native {
	public interface IDragDropService {
		void HandleDragFieldListNode(DragFieldListNodeEventArgs e);
		void HandleDropFieldListNode(DragFieldListNodeEventArgs e);
	}
}
