/*
 * Keeps the horizontal and vertical rulers in step with the design page through one shared
 * RulerViewInfo. Its scale part receives page margins, its guide-mark part receives band heights,
 * and its Source collection holds a shadow for each selected control. The constructor wires
 * selection, move, resize, margin and band resize events and view-model size changes to handlers
 * that redraw shadows, margins or guide marks. Page coordinates are multiplied by the zoom factor
 * before they reach the rulers.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Printing.Native;
using DevExpress.Xpf.ReportDesigner.Native;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
    public class RulerService : IRulerService {
        /// <summary>
        /// The shared view info and the scale and guide-mark services are built before
        /// SubscribeToEvents, so every handler finds them set.
        /// </summary>
        public RulerService(HorizontalRulerControl horzRuler, VerticalRulerControl vertRuler, IPageContentProvider pageContentProvider, ISelectionService selectionService, IMoveService moveService, IResizeService resizeService, IMarginResizeService marginResizeService, IBandResizeService bandResizeService, IZoomFactorProvider zoomFactorProvider, ReportDesignerViewModel viewModel, IFindControlService findControlService) {
            DevExpress.Utils.Guard.ArgumentNotNull(horzRuler, "horzRuler");
            DevExpress.Utils.Guard.ArgumentNotNull(vertRuler, "vertRuler");
            DevExpress.Utils.Guard.ArgumentNotNull(pageContentProvider, "pageContentProvider");
            DevExpress.Utils.Guard.ArgumentNotNull(selectionService, "selectionService");
            DevExpress.Utils.Guard.ArgumentNotNull(resizeService, "resizeService");
            DevExpress.Utils.Guard.ArgumentNotNull(bandResizeService, "bandResizeService");
            DevExpress.Utils.Guard.ArgumentNotNull(marginResizeService, "marginResizeService");
            DevExpress.Utils.Guard.ArgumentNotNull(zoomFactorProvider, "zoomFactorProvider");
            DevExpress.Utils.Guard.ArgumentNotNull(viewModel, "viewModel");
            DevExpress.Utils.Guard.ArgumentNotNull(findControlService, "findControlService");

            shadowedControlInfoDictionary = new Dictionary<NameDetailPathPair, Shadow>();
            this.horzRuler = horzRuler;
            this.vertRuler = vertRuler;
            this.pageContentProvider = pageContentProvider;
            this.selectionService = selectionService;
            this.resizeService = resizeService;
            this.moveService = moveService;
            this.marginResizeService = marginResizeService;
            this.bandResizeService = bandResizeService;
            this.findControlService = findControlService;
            this.zoomFactorProvider = zoomFactorProvider;
            this.viewModel = viewModel;
            viewInfo = new RulerViewInfo();
            this.horzRuler.ViewInfo = viewInfo;
            this.vertRuler.ViewInfo = viewInfo;
            this.scaleService = new ScaleService(viewInfo.ScaleViewInfo, zoomFactorProvider);
            this.guideMarkService = new GuideMarkService(viewInfo.GuideMarkViewInfo, zoomFactorProvider);
            SubscribeToEvents();
        }

        readonly HorizontalRulerControl horzRuler;
        readonly VerticalRulerControl vertRuler;
        /// <summary>
        /// Maps each control with a drawn shadow to that shadow; its keys are the controls
        /// currently shadowed on the rulers.
        /// </summary>
        readonly Dictionary<NameDetailPathPair, Shadow> shadowedControlInfoDictionary;
        readonly RulerViewInfo viewInfo;
        readonly IPageContentProvider pageContentProvider;
        readonly ISelectionService selectionService;
        readonly IMoveService moveService;
        readonly IResizeService resizeService;
        readonly IMarginResizeService marginResizeService;
        readonly IBandResizeService bandResizeService;
        readonly IZoomFactorProvider zoomFactorProvider;
        readonly ReportDesignerViewModel viewModel;
        readonly IScaleService scaleService;
        readonly IGuideMarkService guideMarkService;
        readonly IFindControlService findControlService;
        /// <summary>
        /// Margins captured by UpdateMargins; each margin drag event offsets this baseline, not the
        /// previously dragged value.
        /// </summary>
        Thickness marginsBeforeResizing;

        FrameworkElement PageContent { get { return pageContentProvider.PageContent; } }

        IScaleService ScaleService { get { return scaleService; } }
        IGuideMarkService GuideMarkService { get { return guideMarkService; } }
        IEnumerable<NameDetailPathPair> AllSelectedControlInfo { get { return selectionService.GetRealSelectionControls(); } }

        /// <summary>
        /// Setting an equal size does nothing; a new size goes to the view info and the scale
        /// service, then margins and all selected shadows are redrawn.
        /// </summary>
        public Size WorkspaceSizeInPixels {
            get { return new Size(viewInfo.ExtentWidth, viewInfo.ExtentHeight); }
            set {
                if (WorkspaceSizeInPixels == value)
                    return;
                viewInfo.ExtentWidth = value.Width;
                viewInfo.ExtentHeight = value.Height;
                ScaleService.WorkspaceSizeInPixels = value;
                UpdateAll();
            }
        }

        /// <summary>
        /// A shadow is created the first time a control is seen, keyed by a copy of the passed
        /// pair, then placed by multiplying page coordinates by the zoom factor: at zoom 1.5 a
        /// control at x 20 with width 40 gets offset 30 and width 60.
        /// </summary>
        public void DrawShadow(NameDetailPathPair controlInfo, Point controlLocation, Size controlSize) {
            Shadow shadow = TryGetShadow(controlInfo);
            if (shadow == null) {
                shadow = new Shadow();
                viewInfo.Source.Add(shadow);
                shadowedControlInfoDictionary[new NameDetailPathPair(controlInfo)] = shadow;
            }
            shadow.OffsetX = controlLocation.X * zoomFactorProvider.ZoomFactor;
            shadow.OffsetY = controlLocation.Y * zoomFactorProvider.ZoomFactor;
            shadow.Width = controlSize.Width * zoomFactorProvider.ZoomFactor;
            shadow.Height = controlSize.Height * zoomFactorProvider.ZoomFactor;
        }

        /// <summary>
        /// A shadow must already exist for controlInfo; otherwise this throws
        /// NullReferenceException.
        /// </summary>
        public void HideShadow(NameDetailPathPair controlInfo) {
            Shadow shadow = TryGetShadow(controlInfo);
            if (shadow == null)
                throw new System.NullReferenceException("shadow");
            viewInfo.Source.Remove(shadow);
            shadowedControlInfoDictionary.Remove(controlInfo);
        }

        /// <summary>
        /// Returns the live key collection, so callers that hide shadows while enumerating must
        /// copy it first.
        /// </summary>
        public IEnumerable<NameDetailPathPair> GetShadowedControlInfo() {
            return shadowedControlInfoDictionary.Keys;
        }

        void SubscribeToEvents() {
            // Selection changes draw only newly selected shadows, while move completion redraws
            // all of them; moves and control resizes share one bounds handler.
            selectionService.SelectionChanged += (s, e) => { UpdateSelections(false); };
            pageContentProvider.PageContentChanged += (s, e) => { UpdateAll(); };
            moveService.Moving += new System.EventHandler<BoundsChangedEventArgs>(DesignServices_UpdatingControl);
            moveService.MoveCompleted += (s, e) => { UpdateSelections(true); };
            resizeService.Resizing += new System.EventHandler<BoundsChangedEventArgs>(DesignServices_UpdatingControl);
            marginResizeService.Resizing += DesignServices_MarginResizing;
            bandResizeService.Resizing += DesignServices_BandResizing;
            bandResizeService.ResizeCompleted += DesignServices_BandResizeCompleted;
            // Only PageViewWidth and PageViewHeight changes reach the rulers, as a new workspace
            // size.
            viewModel.PropertyChanged += (object o, PropertyChangedEventArgs args) => {
                var evm = (ReportDesignerViewModel)o;
                if (args.PropertyName == "PageViewWidth" || args.PropertyName == "PageViewHeight")
                    WorkspaceSizeInPixels = new Size(evm.PageViewWidth, evm.PageViewHeight);
            };
        }

        Shadow TryGetShadow(NameDetailPathPair controlInfo) {
            Shadow shadow;
            if (!shadowedControlInfoDictionary.TryGetValue(controlInfo, out shadow))
                return null;
            return shadow;
        }

        void UpdateAll() {
            UpdateMargins();
            UpdateSelections();
        }

        void UpdateSelections(bool updateAllSelections = true) {
            // Both are copied into lists because HideShadow removes dictionary entries, which
            // would break enumeration of the live key collection.
            var shadowedControlInfo = new List<NameDetailPathPair>(GetShadowedControlInfo());
            var selectedControlInfo = new List<NameDetailPathPair>(AllSelectedControlInfo);
            // Shadows of controls no longer selected are removed first. When updateAllSelections
            // is false, controls that already had a shadow are then skipped, so only new
            // selections are drawn; when true, every selected control is redrawn.
            foreach (var controlInfo in shadowedControlInfo) {
                if (!selectedControlInfo.Contains(controlInfo))
                    HideShadow(controlInfo);
            }

            foreach (var controlInfo in selectedControlInfo) {
                if (!updateAllSelections && shadowedControlInfo.Contains(controlInfo))
                    continue;
                DrawShadowByControlInfo(controlInfo);
            }
        }

        /// <summary>
        /// Right and bottom are stored as margin widths, the page's size less the margin lines'
        /// offsets from the left and top edges. The value is also saved as the baseline for margin
        /// dragging.
        /// </summary>
        void UpdateMargins() {
            double left = DesignProperties.GetLeftMarginOffset(PageContent);
            double top = DesignProperties.GetTopMarginOffset(PageContent);
            // Example: page width 800 with the right margin line at 760 gives right 40.
            double right = PageContent.ActualWidth - DesignProperties.GetRightMarginOffset(PageContent);
            double bottom = PageContent.ActualHeight - DesignProperties.GetBottomMarginOffset(PageContent);
            var newMargin = new Thickness(left, top, right, bottom);
            ScaleService.MarginInPixels = newMargin;
            marginsBeforeResizing = newMargin;
        }

        void DrawShadowByControlInfo(NameDetailPathPair controlInfo) {
            // Position and size are read inside the action scheduled through OnLoadedScheduler for
            // PageContent; a control the find service can't locate gets no shadow.
            new OnLoadedScheduler().Schedule(() => {
                var control = findControlService.Find(controlInfo.Name, controlInfo.DetailPath);
                if (control == null)
                    return;

                var controlLocation = control.TranslatePoint(new Point(), PageContent);
                var controlSize = new Size(control.ActualWidth, control.ActualHeight);
                DrawShadow(controlInfo, controlLocation, controlSize);
            }, PageContent);
        }

        void DesignServices_BandResizing(object sender, ValueChangedEventArgs<double> e) {
            BandResizer bandResizer = (BandResizer)sender;
            // Example: resizer top 100 and height 5 give 102, its middle rounded down; with
            // NewValue 12 and a zero correction the guide mark is drawn at 114.
            double heightIndicator = Canvas.GetTop(bandResizer) + System.Math.Floor(bandResizer.Height / 2);
            var correction = RenderOffsetHelper.GetCorrectedRenderOffset(bandResizer, PageContent);
            GuideMarkService.DrawGuideMark(bandResizer.BandInfo, heightIndicator + e.NewValue + correction.Y);
        }

        /// <summary>
        /// The band's guide mark is removed when its resize ends.
        /// </summary>
        void DesignServices_BandResizeCompleted(object sender, ValueChangedEventArgs<double> e) {
            BandResizer bandResizer = (BandResizer)sender;
            GuideMarkService.HideGuideMark(bandResizer.BandInfo);
        }

        void DesignServices_MarginResizing(object sender, ValueChangedEventArgs<double> e) {
            MarginsResizer marginsResizer = (MarginsResizer)sender;
            // Each event starts from the baseline, so e.NewValue is applied as the whole offset
            // since the drag began: left 40 with NewValue 10 gives 50. Top and bottom margin types
            // throw NotSupportedException.
            double newLeftMargin = marginsBeforeResizing.Left;
            double newTopMargin = marginsBeforeResizing.Top;
            double newRightMargin = marginsBeforeResizing.Right;
            double newBottomMargin = marginsBeforeResizing.Bottom;
            switch (marginsResizer.MarginType) {
                case Side.Left:
                    newLeftMargin += e.NewValue;
                    break;
                case Side.Right:
                    // The right value is the margin's width from the right edge, so dragging
                    // right (a positive value) shrinks it and is subtracted, as in UpdateMargins.
                    newRightMargin -= e.NewValue;
                    break;
                default:
                    throw new System.NotSupportedException("MarginType");
            }
            scaleService.MarginInPixels = new Thickness(newLeftMargin, newTopMargin, newRightMargin, newBottomMargin);
        }

        /// <summary>
        /// Bounds arrive in PageContent coordinates from the move or resize service; DrawShadow
        /// scales them and creates shadows for controls that had none.
        /// </summary>
        void DesignServices_UpdatingControl(object sender, BoundsChangedEventArgs e) {
            foreach (var controlInfo in e.NewBounds.Keys) {
                var location = RectHelper.Location(e.NewBounds[controlInfo]);
                var size = RectHelper.Size(e.NewBounds[controlInfo]);
                DrawShadow(controlInfo, location, size);
            }
        }
    }
}
