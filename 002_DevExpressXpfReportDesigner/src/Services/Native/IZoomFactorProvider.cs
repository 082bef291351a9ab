/*
 * Exposes the current zoom factor and an event raised when it changes.
 */
using System;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
	public interface IZoomFactorProvider {
		double ZoomFactor { get; }
		event EventHandler ZoomFactorChanged;
	}
}
