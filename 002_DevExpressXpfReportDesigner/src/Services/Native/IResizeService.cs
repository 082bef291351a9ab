/*
 * Resizes the touched control together with the selected controls, each given as a name and detail
 * path pair.
 */
using DevExpress.XtraPrinting.Native;
using DevExpress.Xpf.ReportDesigner.Native;
using System;
using System.Collections.Generic;
using System.Windows;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
	public interface IResizeService {
		event EventHandler<BoundsChangedEventArgs> Resizing;
		event EventHandler ResizeCompleted;
		bool IsResizing { get; }
		void StartResizing(NameDetailPathPair touchedControlInfo, IEnumerable<NameDetailPathPair> selectedControls);
		/// <summary>
		/// Each change is applied under the supplied ControlLayoutRules; Resizing reports new
		/// bounds, and ResizeCompleted follows EndResizing.
		/// </summary>
		void Resize(ControlLayoutRules options, double horizontalChange, double verticalChange);
		void EndResizing();
	}
}
