/*
 * Shows at most one guide mark per band, keyed by name and detail path. Each mark is added to the
 * view info's Source and tracked in a dictionary, so later calls move or remove that same mark.
 * Hiding a band that has no mark throws.
 */
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.Xpf.ReportDesigner.Native;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
    public class GuideMarkService : IGuideMarkService {
        readonly IZoomFactorProvider zoomFactorProvider;
        readonly GuideMarkViewInfo viewInfo;
        readonly Dictionary<NameDetailPathPair, GuideMark> guideMarks;

        public GuideMarkService(GuideMarkViewInfo viewInfo, IZoomFactorProvider zoomFactorProvider) {
            this.viewInfo = viewInfo;
            Guard.ArgumentNotNull(zoomFactorProvider, "zoomFactorProvider");
            this.zoomFactorProvider = zoomFactorProvider;
            guideMarks = new Dictionary<NameDetailPathPair, GuideMark>();
        }
        public void DrawGuideMark(NameDetailPathPair bandInfo, double guideMarkPosition) {
            var guideMark = TryGetGuideMark(bandInfo);
            if(guideMark == null) {
                guideMark = new GuideMark();
                viewInfo.Source.Add(guideMark);
                guideMarks[bandInfo] = guideMark;
            }
            // The position is scaled by zoom and rounded: 120.4 at zoom 1.5 gives 180.6, stored as
            // 181.
            guideMark.OffsetY = System.Math.Round(guideMarkPosition * zoomFactorProvider.ZoomFactor);
        }
        /// <summary>
        /// Removes the mark from both the view and the dictionary, so the next DrawGuideMark
        /// creates a new one.
        /// </summary>
        public void HideGuideMark(NameDetailPathPair bandInfo) {
            var guideMark = TryGetGuideMark(bandInfo);
            if(guideMark == null) {
                throw new System.NullReferenceException("guideMark");
            }
            viewInfo.Source.Remove(guideMark);
            guideMarks.Remove(bandInfo);
        }
        GuideMark TryGetGuideMark(NameDetailPathPair controlInfo) {
            GuideMark guideMark;
            return !guideMarks.TryGetValue(controlInfo, out guideMark) ? null : guideMark;
        }
    }
}
