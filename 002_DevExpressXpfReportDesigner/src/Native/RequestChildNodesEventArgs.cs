/*
 * Event data that carries only a callback handler, set once at construction.
 */
using System;

namespace DevExpress.Xpf.ReportDesigner.Native {
	public class RequestChildNodesEventArgs : EventArgs {
		public EventHandler Callback { get; private set; }
		public RequestChildNodesEventArgs(EventHandler callback) {
			Callback = callback;
		}
	}
}
