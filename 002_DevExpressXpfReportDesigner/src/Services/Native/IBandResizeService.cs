/*
 * Resizes bands through BandResizer handles: StartResizing begins a drag, Resize applies each
 * vertical change, and EndResizing ends it with the side involved.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.ReportDesigner.Native;
using System;
using System.Collections.Generic;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
	public interface IBandResizeService {
		/// <summary>
		/// Resizing and ResizeCompleted both report a double value change, so listeners can follow
		/// the drag and its result.
		/// </summary>
		event EventHandler<ValueChangedEventArgs<double>> Resizing;
		event EventHandler<ValueChangedEventArgs<double>> ResizeCompleted;
		void StartResizing(BandResizer bandResizer);
		void Resize(BandResizer bandResizer, double verticalChange);
		void EndResizing(BandResizer bandResizer, Side side);
		/// <summary>
		/// A registered list of resizers can be read, cleared and added to independently of any
		/// drag in progress.
		/// </summary>
		IEnumerable<BandResizer> GetBandResizers();
		void ClearBandResizers();
		void AddBandResizer(BandResizer bandResizer);
	}
}
