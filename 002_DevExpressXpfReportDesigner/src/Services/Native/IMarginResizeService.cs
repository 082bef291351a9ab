/*
 * Resizes page margins through a MarginsResizer in the order StartResizing, Resize with each
 * horizontal change, then EndResizing.
 */
using System;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.ReportDesigner.Native;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
	public interface IMarginResizeService {
		/// <summary>
		/// Resizing and ResizeCompleted each carry a double value change for listeners.
		/// </summary>
		event EventHandler<ValueChangedEventArgs<double>> Resizing;
		event EventHandler<ValueChangedEventArgs<double>> ResizeCompleted;
		void StartResizing(MarginsResizer marginsResizer);
		void Resize(MarginsResizer marginsResizer, double horizontalChange);
		void EndResizing(MarginsResizer marginsResizer);
	}
}
