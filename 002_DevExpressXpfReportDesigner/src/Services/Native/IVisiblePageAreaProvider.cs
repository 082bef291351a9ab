/*
 * Reports the visible page area's available size and location, raising events when location, size
 * or zoom change.
 */
using System;
using System.Windows;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
	public interface IVisiblePageAreaProvider {
		Size AvailableSize { get; }
		Point Location { get; }
		event EventHandler LocationChanged;
		event EventHandler SizeChanged;
		event EventHandler ZoomChanged;
	}
}
