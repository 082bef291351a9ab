/*
 * Places two thin draggable margin handles on a canvas page, one over the left margin line and one
 * over the right, and sets how far each may be dragged. Both handles are built once in the
 * constructor and reused. Decorate sizes, positions and re-adds them, and a zoom change re-runs
 * Decorate on the current page so the handles follow the new zoom.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Utils;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.ReportDesigner.Native;
namespace DevExpress.Xpf.ReportDesigner.Services.Native {
    public class MarginsResizersPainter : IPageContentDecorator {
        /// <summary>
        /// Handle width at zoom factor 1; Decorate divides it by the zoom factor.
        /// </summary>
        const int MarginResizerDefaultWidth = 3;
        readonly MarginsResizer leftResizer;
        readonly MarginsResizer rightResizer;
        readonly IMarginResizeService marginResizeService;
        readonly ITopLevelVisualProvider topLevelVisualProvider;
        readonly ICursorService cursorService;
        readonly IZoomFactorProvider zoomFactorProvider;
        readonly IPageContentProvider pageContentProvider;
        IMarginResizeService MarginResizeService { get { return marginResizeService; } }
        UIElement TopLevelVisual { get { return topLevelVisualProvider.GetTopLevelVisual(); } }
        public MarginsResizersPainter(IMarginResizeService marginResizeService, ITopLevelVisualProvider topLevelVisualProvider, ICursorService cursorService, IZoomFactorProvider zoomFactorProvider, IPageContentProvider pageContentProvider) {
            Guard.ArgumentNotNull(marginResizeService, "marginResizeService");
            Guard.ArgumentNotNull(topLevelVisualProvider, "topLevelVisualProvider");
            Guard.ArgumentNotNull(cursorService, "cursorService");
            Guard.ArgumentNotNull(zoomFactorProvider, "zoomFactorProvider");
            Guard.ArgumentNotNull(pageContentProvider, "pageContentProvider");
            this.marginResizeService = marginResizeService;
            this.cursorService = cursorService;
            this.topLevelVisualProvider = topLevelVisualProvider;
            this.zoomFactorProvider = zoomFactorProvider;
            this.pageContentProvider = pageContentProvider;
            leftResizer = new MarginsResizer(marginResizeService, cursorService, Side.Left);
            rightResizer = new MarginsResizer(marginResizeService, cursorService, Side.Right);
            // Does nothing while there is no page content; the resizers are detached before
            // Decorate rebuilds them.
            this.zoomFactorProvider.ZoomFactorChanged += (o, e) => {
                if(pageContentProvider.PageContent != null) {
                    leftResizer.RemoveFromVisualTree();
                    rightResizer.RemoveFromVisualTree();
                    Decorate(pageContentProvider.PageContent);
                }
            };
        }
        public void Decorate(FrameworkElement pageContent) {
            Canvas page = pageContent as Canvas;
            // Pages that are not canvases stay undecorated, since the handles are placed with
            // Canvas coordinates.
            if (page == null) return;
                leftResizer.Height = rightResizer.Height = page.ActualHeight;
                leftResizer.Width = rightResizer.Width = MarginResizerDefaultWidth/zoomFactorProvider.ZoomFactor;
                // Subtracting half the handle width, rounded down, centers the handle on the
                // margin line: at zoom 1 the width is 3, so a left margin offset of 50 gives 49.
                double oldLeftMargin = DesignProperties.GetLeftMarginOffset(page) - Math.Floor(leftResizer.Width / 2);
                double oldRightMargin = DesignProperties.GetRightMarginOffset(page) - Math.Floor(rightResizer.Width / 2);
                Point renderOffset = page.GetCorrectedRenderOffset(TopLevelVisual);
                Canvas.SetLeft(leftResizer, Math.Round(oldLeftMargin) + renderOffset.X);
                Canvas.SetLeft(rightResizer, Math.Round(oldRightMargin) + renderOffset.X);
                // Drag limits are relative to the current position: the left handle spans the page
                // edge to the right handle, and the right handle spans the left handle to the real
                // page width. With left 49, right 549 and width 600, these are -49..500 and
                // -500..51.
                leftResizer.MinMarginChange = -oldLeftMargin;
                leftResizer.MaxMarginChange = oldRightMargin - oldLeftMargin;
                rightResizer.MinMarginChange = -(oldRightMargin - oldLeftMargin);
                double realPageWidth = DesignProperties.GetRealPageWidth(page);
                rightResizer.MaxMarginChange = realPageWidth - oldRightMargin;
                // Detaching first lets Decorate run repeatedly, as on each zoom change, without
                // adding the same resizer to the page twice.
                leftResizer.RemoveFromVisualTree();
                rightResizer.RemoveFromVisualTree();
                page.Children.Add(leftResizer);
                page.Children.Add(rightResizer);
        }
    }
}
