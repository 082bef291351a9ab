/*
 * Tracks ruler shadows per control, keyed by name and detail path: DrawShadow sets a location and
 * size, HideShadow hides one, and GetShadowedControlInfo enumerates controls that have shadows.
 */
using DevExpress.Xpf.ReportDesigner.Native;
using System.Collections.Generic;
using System.Windows;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
	public interface IRulerService {
		Size WorkspaceSizeInPixels { get; set; }
		void DrawShadow(NameDetailPathPair controlInfo, Point controlLocation, Size controlSize);
		void HideShadow(NameDetailPathPair controlInfo);
		IEnumerable<NameDetailPathPair> GetShadowedControlInfo();
	}
}
