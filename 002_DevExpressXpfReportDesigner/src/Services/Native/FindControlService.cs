/*
 * Keeps three lists of hit-test rectangles for the designable elements of a report page and
 * answers position and name lookups against them. InvalidateHotAreas empties the lists and queues
 * their rebuild through OnLoadedScheduler on the page content. Until that callback runs, every hit
 * test returns null and GetElementRect returns Rect.Empty. The move, selection and general lists
 * hold one entry per element. They differ in how report footer elements are widened and in the
 * area type stored. Each lookup scans a list front to back and returns the first match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.Utils;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Printing.Native;
using DevExpress.Xpf.ReportDesigner.Native;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
    public class FindControlService : IFindControlService {
        readonly IPageContentProvider pageContentProvider;
        /// <summary>
        /// Each element's own bounds, with the resize-derived area type; read by HitTestMove.
        /// </summary>
        readonly List<HotArea> moveHotAreas = new List<HotArea>();
        /// <summary>
        /// Footer band elements are stretched across the full page width from x = 0; read by Find,
        /// FindTwins and HitTestSelection.
        /// </summary>
        readonly List<HotArea> selectionHotAreas = new List<HotArea>();
        /// <summary>
        /// Footer band elements are stretched from their own left edge to the page's right edge;
        /// read by HitTest and GetElementRect.
        /// </summary>
        readonly List<HotArea> hotAreas = new List<HotArea>();
        public FindControlService(IPageContentProvider pageContentProvider) {
            Guard.ArgumentNotNull(pageContentProvider, "pageContentProvider");
            this.pageContentProvider = pageContentProvider;
            InvalidateHotAreas();
        }
        public void InvalidateHotAreas() {
            hotAreas.Clear();
            moveHotAreas.Clear();
            selectionHotAreas.Clear();
            var pageContent = pageContentProvider.PageContent;
            // The lists are already cleared, so with no page content they stay empty until this
            // method is called again.
            if(pageContent == null) return;
            // Elements are collected and measured inside the callback, so bounds reflect the page
            // when it runs rather than at this call.
            new OnLoadedScheduler().Schedule(() => {
                var elements = new List<FrameworkElement>();
                LayoutHelper.ForEachElement(pageContent, frameworkElement => {
                    if(frameworkElement != null && DesignProperties.GetAllowDesign(frameworkElement))
                        elements.Add(frameworkElement);
                });
                foreach(var element in elements) {
                    // Positions are relative to the page content's origin, so all bounds share
                    // page coordinates.
                    var pos = element.TranslatePoint(new Point(0, 0), pageContent);
                    var ownerType = DesignProperties.GetBrickOwnerType(element);
                    var layoutRule = DesignProperties.GetControlLayoutRules(element);
                    // Layout rules containing CellResizeStyle give a resize-only area:
                    // BandResizingOnly for band owners, CellResizingOnly otherwise. All other
                    // elements get WholeArea.
                    HotAreaType areaType = (layoutRule & ControlLayoutRules.CellResizeStyle) != 0 ? ownerType == BrickOwnerType.Band ? HotAreaType.BandResizingOnly : HotAreaType.CellResizingOnly : HotAreaType.WholeArea;
                    var bounds = new Rect(pos, new Size(element.ActualWidth, element.ActualHeight));
                    var hotArea = new HotArea() { Bounds = bounds, HotAreaType = areaType, Element = element };
                    // Inserting at the front reverses traversal order, so where rectangles
                    // overlap, the element reached later in the walk is found first.
                    moveHotAreas.Insert(0, hotArea);
                    // Example: a footer element at X = 50 on an 800-wide page gets 0 to 800 here,
                    // while the general list gives it 50 to 800 (width 750).
                    var selectionHotArea = new HotArea() {
                        Bounds = (DesignProperties.GetBrickOwnerType(element) == BrickOwnerType.ReportFooterBand) ?
                            new Rect(0, bounds.Y, pageContent.Width, bounds.Height) :
                            bounds,
                        HotAreaType = HotAreaType.WholeArea,
                        Element = element
                    };
                    selectionHotAreas.Insert(0, selectionHotArea);
                    var includeFooterSelectionHotArea = new HotArea() {
                        Bounds = (DesignProperties.GetBrickOwnerType(element) == BrickOwnerType.ReportFooterBand) ?
                            new Rect(bounds.X, bounds.Y, pageContent.Width - bounds.X, bounds.Height) :
                            bounds,
                        HotAreaType = HotAreaType.WholeArea,
                        Element = element
                    };
                    hotAreas.Insert(0, includeFooterSelectionHotArea);
                }
            }, pageContent);
        }
        /// <summary>
        /// Both name and detail path must match; with duplicates, the first in list order wins.
        /// </summary>
        public FrameworkElement Find(string name, string detailPath) {
            if(selectionHotAreas == null) return null;
            var hotArea = selectionHotAreas.FirstOrDefault(x => DesignProperties.GetName(x.Element) == name && DesignProperties.GetDetailPath(x.Element) == detailPath);
            if(hotArea == null) return null;
            return hotArea.Element;
        }
        /// <summary>
        /// Only the design name is compared, not the detail path, and the element itself is
        /// skipped. Returns an empty list when nothing matches.
        /// </summary>
        public IEnumerable<FrameworkElement> FindTwins(FrameworkElement element) {
            if(selectionHotAreas == null) return null;
            Guard.ArgumentNotNull(element, "element");
            var name = element.GetDesignName();
            var result = new List<FrameworkElement>();
            selectionHotAreas.ForEach(x => {
                if(x.Element == null || x.Element == element) return;
                if(x.Element.GetDesignName() != name) return;
                result.Add(x.Element);
            });
            return result;
        }
        /// <summary>
        /// Only DetailReportBand controls have associates: their nearest TopLevelDetailReportBand
        /// ancestor and their nearest Detail ancestor, in that order.
        /// </summary>
        public IEnumerable<FrameworkElement> FindAssociatedControls(FrameworkElement control) {
            Guard.ArgumentNotNull(control, "control");
            var ownerType = DesignProperties.GetBrickOwnerType(control);
            if(ownerType == BrickOwnerType.DetailReportBand) {
                var detailBand = (FrameworkElement)LayoutHelper.FindLayoutOrVisualParentObject(control, x => DesignProperties.GetBrickOwnerType(x) == BrickOwnerType.Detail, false, null);
                var topLevelDetailReportBand = (FrameworkElement)LayoutHelper.FindLayoutOrVisualParentObject(control, x => DesignProperties.GetBrickOwnerType(x) == BrickOwnerType.TopLevelDetailReportBand, false, null);
                return new FrameworkElement[] { topLevelDetailReportBand, detailBand };
            }
            return new FrameworkElement[0];
        }
        /// <summary>
        /// Keeps a pair for every element in the band's subtree whose name and detail path are
        /// non-empty and whose owner type is set and isn't ReportFooterBand; duplicates are kept.
        /// </summary>
        public IEnumerable<NameDetailPathPair> FindAllBandInnerControlInfo(FrameworkElement band) {
            Guard.ArgumentNotNull(band, "band");
            var allControlInfo = new List<NameDetailPathPair>();
            LayoutHelper.ForEachElement(band, new LayoutHelper.ElementHandler(element => {
                var controlName = DesignProperties.GetName(element);
                var detailPath = DesignProperties.GetDetailPath(element);
                var ownerType = DesignProperties.GetBrickOwnerType(element);
                if(!string.IsNullOrEmpty(controlName) && !string.IsNullOrEmpty(detailPath) && ownerType.HasValue && ownerType.Value != BrickOwnerType.ReportFooterBand) {
                    allControlInfo.Add(new NameDetailPathPair(controlName, detailPath));
                }
            }));
            return allControlInfo;
        }
        /// <summary>
        /// Controls are associated when they share a non-null unity name but have different owner
        /// types, so the same control passed twice is not associated.
        /// </summary>
        public bool AreControlsAssociated(FrameworkElement first, FrameworkElement second) {
            var controlsUnityName = DesignProperties.GetControlsUnityName(first);
            if(controlsUnityName == null) return false;
            if(controlsUnityName == DesignProperties.GetControlsUnityName(second)) {
                var ownerTypeFirst = DesignProperties.GetBrickOwnerType(first);
                var ownerTypeSecond = DesignProperties.GetBrickOwnerType(second);
                return ownerTypeFirst != ownerTypeSecond;
            }
            return false;
        }
        public HotArea HitTest(Point pos) {
            return HitTest(pos, x => true);
        }
        public HotArea HitTest(Point pos, Predicate<HotArea> predicate) {
            return FindHotAreaAtPos(hotAreas, pos, predicate);
        }
        public HotArea HitTestSelection(Point pos) {
            return HitTestSelection(pos, x => true);
        }
        public HotArea HitTestSelection(Point pos, Predicate<HotArea> predicate) {
            return FindHotAreaAtPos(selectionHotAreas, pos, predicate);
        }
        public HotArea HitTestMove(Point pos) {
            return HitTestMove(pos, x => true);
        }
        public HotArea HitTestMove(Point pos, Predicate<HotArea> predicate) {
            return FindHotAreaAtPos(moveHotAreas, pos, predicate);
        }
        /// <summary>
        /// The predicate runs before the bounds test, and list order decides which of several
        /// overlapping areas is returned.
        /// </summary>
        static HotArea FindHotAreaAtPos(List<HotArea> hotAreas, Point point, Predicate<HotArea> predicate) {
            foreach(var hotArea in hotAreas) {
                if(predicate(hotArea) && hotArea.IsInside(point))
                    return hotArea;
            }
            return null;
        }
        /// <summary>
        /// A footer element's rectangle from this list extends to the page's right edge; Rect.Empty
        /// is returned when the element has no entry.
        /// </summary>
        public Rect GetElementRect(FrameworkElement element) {
            var hotArea = hotAreas.FirstOrDefault(x => x.Element == element);
            if(hotAreas.Count == 0 || hotArea == null) return Rect.Empty;
            return hotArea.Bounds;
        }
    }
}
