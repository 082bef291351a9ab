/*
 * Draws or hides a guide mark for a band identified by name and detail path, at a given position.
 */
using DevExpress.Xpf.ReportDesigner.Native;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
	public interface IGuideMarkService {
		void DrawGuideMark(NameDetailPathPair bandInfo, double guideMarkPosition);
		void HideGuideMark(NameDetailPathPair bandInfo);
	}
}
