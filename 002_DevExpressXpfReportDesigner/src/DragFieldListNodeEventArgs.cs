/*
 * Event data for dragging a field list node, bundling the originating mouse event, the dragged
 * node and the source element, all set in the constructor behind private setters.
 */
using System;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.ReportDesigner.Native;

namespace DevExpress.Xpf.ReportDesigner {
	public class DragFieldListNodeEventArgs : EventArgs {
		public MouseEventArgs MouseEventArgs { get; private set; }
		public IFieldListNode FieldListNode { get; private set; }
		public FrameworkElement Source { get; private set; }
		public DragFieldListNodeEventArgs(MouseEventArgs mouseEventArgs, IFieldListNode fieldListNode, FrameworkElement source) {
			MouseEventArgs = mouseEventArgs;
			FieldListNode = fieldListNode;
			Source = source;
		}
	}
}
