/*
 * Adds thin resizer controls to a page canvas at the edges of bands that touch the page margins.
 * Decorate finds each element marked as a band. GetBandResizerKind then checks whether the band's
 * bottom meets the top margin offset or its top meets the bottom margin offset. For each match,
 * Decorate places a BandResizer at that edge and registers it with the band resize service, after
 * first clearing the service's previous list. When the zoom changes, the existing resizers are
 * removed and Decorate runs again, and all sizes are divided by the zoom factor.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.ReportDesigner.Native;

namespace DevExpress.Xpf.ReportDesigner.Services.Native
{
    public class BandResizersPainter : IPageContentDecorator {

        public BandResizersPainter(IBandResizeService bandResizeService, ITopLevelVisualProvider topLevelVisualProvider, Printing.ICursorService cursorService, IZoomFactorProvider zoomFactorProvider, IPageContentProvider pageContentProvider, IFindControlService findControlService) {
            Guard.ArgumentNotNull(bandResizeService, "bandResizeService");
            Guard.ArgumentNotNull(topLevelVisualProvider, "topLevelVisualProvider");
            Guard.ArgumentNotNull(cursorService, "cursorService");
            Guard.ArgumentNotNull(zoomFactorProvider, "zoomFactorProvider");
            Guard.ArgumentNotNull(pageContentProvider, "pageContentProvider");
            this.bandResizeService = bandResizeService;
            this.topLevelVisualProvider = topLevelVisualProvider;
            this.cursorService = cursorService;
            this.zoomFactorProvider = zoomFactorProvider;
            this.pageContentProvider = pageContentProvider;
            this.findControlService =findControlService;
            // Old resizers are removed before Decorate runs; otherwise every zoom change would add
            // another set of resizers to the canvas.
            zoomFactorProvider.ZoomFactorChanged += (o, e) => {
                if (pageContentProvider.PageContent != null) {
                    List<DevExpress.Xpf.ReportDesigner.Native.BandResizer> bandResizers = new List<DevExpress.Xpf.ReportDesigner.Native.BandResizer>();
                    // Matches are collected first and removed afterwards, so the tree is not
                    // changed while it is being walked.
                    LayoutHelper.ForEachElement(pageContentProvider.PageContent, x => {
                        if (x is DevExpress.Xpf.ReportDesigner.Native.BandResizer)
                            bandResizers.Add(x as DevExpress.Xpf.ReportDesigner.Native.BandResizer);
                    });
                    bandResizers.ForEach(x => x.RemoveFromVisualTree());
                    Decorate(pageContentProvider.PageContent);
                }
            };
        }

        /// <summary>
        /// The height before zoom scaling; DrawBandResizer divides it by the zoom factor, giving
        /// 1.5 at zoom 2.
        /// </summary>
        const int BandResizerDefaultHeight = 3;

        readonly IBandResizeService bandResizeService;
        readonly ITopLevelVisualProvider topLevelVisualProvider;
        readonly Printing.ICursorService cursorService;
        readonly IZoomFactorProvider zoomFactorProvider;
        readonly IPageContentProvider pageContentProvider;
        readonly IFindControlService findControlService;

        IBandResizeService BandResizeService { get { return bandResizeService; } }
        UIElement TopLevelVisual { get { return topLevelVisualProvider.GetTopLevelVisual(); } }

        public void Decorate(FrameworkElement pageContent) {
            // Only a Canvas is decorated, because resizers are positioned with Canvas.SetTop; any
            // other content is left unchanged.
            Canvas canvas = pageContent as Canvas;
            if (canvas == null)
                return;
            List<FrameworkElement> bandVisuals = new List<FrameworkElement>();
            // Bands are gathered before any resizer is added, so the new children are not visited
            // by this walk.
            LayoutHelper.ForEachElement(pageContent, x => {
                BrickOwnerType? brickOwnerType = DesignProperties.GetBrickOwnerType(x);
                if(brickOwnerType == BrickOwnerType.Band && brickOwnerType.HasValue)
                    bandVisuals.Add(x);
            });
            BandResizeService.ClearBandResizers();
            foreach (FrameworkElement bandVisual in bandVisuals) {
                BandResizerKind bandResizerKind = GetBandResizerKind(bandVisual, canvas);
                if (bandResizerKind == BandResizerKind.None) {
                    continue;
                }
                // A band ending at the top margin gets its resizer on its bottom edge; a band
                // starting at the bottom margin gets one on its top edge.
                DevExpress.Xpf.Core.Side side = bandResizerKind == BandResizerKind.TopMargin ? Core.Side.Bottom : Core.Side.Top;
                DrawBandResizer(bandVisual, canvas, side);
            }
        }

        private void DrawBandResizer(FrameworkElement bandVisual, Panel rootElement, DevExpress.Xpf.Core.Side side) {
            // The band's design name and detail path are paired to identify the band to the
            // resizer.
            NameDetailPathPair nameDetailPathPair = new NameDetailPathPair(bandVisual.GetDesignName(), bandVisual.GetDetailPath());
            // The resizer spans the whole canvas width, and MinHeightChange is the negated band
            // height, for example -40 for a band 40 high.
            DevExpress.Xpf.ReportDesigner.Native.BandResizer bandResizer = new DevExpress.Xpf.ReportDesigner.Native.BandResizer(bandResizeService, cursorService, findControlService, nameDetailPathPair, side) {
                Width = rootElement.ActualWidth,
                Height = BandResizerDefaultHeight / zoomFactorProvider.ZoomFactor,
                MinHeightChange = -bandVisual.ActualHeight,
                UseDottedBrush = true
            };


            // Shifts up by half the resizer height, floored, so the resizer straddles the edge; at
            // zoom 1 the height of 3 gives an offset of -1.
            Point position = bandVisual.TranslatePoint(new Point(0, -Math.Floor(bandResizer.Height / 2)), rootElement);

            // A top-side resizer uses the band's top; otherwise ActualHeight is added to reach the
            // band's bottom edge.
            double top = side == Core.Side.Top ? position.Y : position.Y + bandVisual.ActualHeight;
            // Adds the vertical render-offset correction between the canvas and the top-level
            // visual, divided by the zoom factor; an offset of 10 at zoom 2 adds 5.
            Point correction = RenderOffsetHelper.GetCorrectedRenderOffset(rootElement, TopLevelVisual);
            Canvas.SetTop(bandResizer, Math.Round(top) + correction.Y / zoomFactorProvider.ZoomFactor);

            bandResizeService.AddBandResizer(bandResizer);

            rootElement.Children.Add(bandResizer);
                      
        }

        /// <summary>
        /// Compares the margin offsets stored on the canvas with the band's top and bottom in
        /// canvas coordinates, using ComparingUtils.CompareDoubles; for example, a band at Y 50
        /// with height 30 has its bottom at 80.
        /// </summary>
        static BandResizerKind GetBandResizerKind(FrameworkElement bandVisual, FrameworkElement rootElement) {
            double topMarginOffset = DesignProperties.GetTopMarginOffset(rootElement);
            double bottomMarginOffset = DesignProperties.GetBottomMarginOffset(rootElement);
            Point offset = bandVisual.TranslatePoint(new Point(), rootElement);
            double top = offset.Y;
            double bottom = top + bandVisual.ActualHeight;
            // The top margin is checked first, so a band that matches both offsets is treated as
            // TopMargin.
            if (ComparingUtils.CompareDoubles(topMarginOffset, bottom, 1) == 0)
                return BandResizerKind.TopMargin;
            if (ComparingUtils.CompareDoubles(bottomMarginOffset, top, 1) == 0)
                return BandResizerKind.BottomMargin;
            return BandResizerKind.None;
        }

        enum BandResizerKind { None, TopMargin, BottomMargin }
    }
}
