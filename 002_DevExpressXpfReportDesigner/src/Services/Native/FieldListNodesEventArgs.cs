/*
 * Event data holding the names of loaded data members, set once when created and read-only
 * afterwards.
 */
using System;
using System.Collections.Generic;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
	public class FieldListNodesEventArgs : EventArgs {
		internal FieldListNodesEventArgs(IEnumerable<string> loadedDataMembers) {
			LoadedDataMembers = loadedDataMembers;
		}
		public IEnumerable<string> LoadedDataMembers { get; private set; }
	}
}
