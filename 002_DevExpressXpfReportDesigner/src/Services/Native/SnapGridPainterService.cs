/*
 * Paints a snap grid behind the controls of a report page canvas: translucent lines every small
 * tick and darker lines every long tick. The grid is built once as four hatch-brushed borders and
 * reused, with its line thickness rescaled to the zoom on later calls. Each call removes an
 * existing grid named SnapGridVisual, shifts and resizes the reused grid so long ticks align with
 * the page margin offsets, and re-adds it to the canvas. A zoom change triggers the whole
 * decoration again.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Utils;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.ReportDesigner.Native;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
    public class SnapGridPainterService : IPageContentDecorator {
        /// <summary>
        /// Grid spacing in device-independent units: small lines every 12, long lines every 4 × 12
        /// = 48.
        /// </summary>
        const int smallTick = 12;
        const int smallTicksInLongTick = 4;

        const string SnapGridVisualName = "SnapGridVisual";

        Grid snapGridVisual;
        readonly ITopLevelVisualProvider topLevelVisualProvider;
        readonly IZoomFactorProvider zoomFactorProvider;
        readonly IPageContentProvider pageContentProvider;

        UIElement TopLevelVisual {
            get { return topLevelVisualProvider.GetTopLevelVisual(); }
        }

        public SnapGridPainterService(ITopLevelVisualProvider topLevelVisualProvider, IZoomFactorProvider zoomFactorProvider, IPageContentProvider pageContentProvider) {
            Guard.ArgumentNotNull(topLevelVisualProvider, "topLevelVisualProvider");
            Guard.ArgumentNotNull(zoomFactorProvider, "zoomFactorProvider");
            Guard.ArgumentNotNull(pageContentProvider, "pageContentProvider");
            this.topLevelVisualProvider = topLevelVisualProvider;
            this.zoomFactorProvider = zoomFactorProvider;
            this.pageContentProvider = pageContentProvider;
            // Re-decorates whatever page content is current at the moment the zoom changes, so
            // line thickness and offsets follow the new factor.
            zoomFactorProvider.ZoomFactorChanged += (o, e) => Decorate(pageContentProvider.PageContent);
        }

        /// <summary>
        /// Only Canvas page content is decorated; any other element is left untouched.
        /// </summary>
        public void Decorate(FrameworkElement pageContent) {
            Canvas pageCanvas = pageContent as Canvas;
            if(pageCanvas == null) {
                return;
            }
            // A transparent background lets the grid, placed behind the other children, show
            // through the page.
            pageCanvas.Background = new SolidColorBrush(Colors.Transparent);
            FrameworkElement snapGrid = GetSnapGrid(pageCanvas.Children);
            if(snapGrid != null) {
                snapGrid.RemoveFromVisualTree();
            }
            // The grid is created once; later calls only rescale the existing brushes instead of
            // building new ones.
            if(snapGridVisual == null) {
                snapGridVisual = CreateSnapGridVisual(smallTick);
                snapGridVisual.Background = new SolidColorBrush(Colors.White);
                // Z-index -1 places the grid below canvas children that keep the default z-index
                // of 0.
                Panel.SetZIndex(snapGridVisual, -1);
            }
            else {
                ApplyHatchThickness();
            }
            double marginLeftOffset = DesignProperties.GetLeftMarginOffset(pageContent);
            double marginTopOffset = DesignProperties.GetTopMarginOffset(pageContent);
            double longTickWidth = smallTicksInLongTick * smallTick;
            // Distance from the left offset back to the previous long tick; e.g. an offset of 100
            // leaves 100 mod 48 = 4, giving 44, and an offset of exactly 96 gives a full 48. Floor
            // keeps the remainder in 0 to 48 for negative offsets too.
            double marginLeftLeratation = longTickWidth - (marginLeftOffset - (System.Math.Floor(marginLeftOffset / longTickWidth) * longTickWidth));
            double marginTopLeratation = longTickWidth - (marginTopOffset - (System.Math.Floor(marginTopOffset / longTickWidth) * longTickWidth));
            var transformPoint = RenderOffsetHelper.GetCorrectedRenderOffset(pageContent, TopLevelVisual);
            // The render offset is divided by the zoom factor because the grid lives inside the
            // zoomed canvas.
            snapGridVisual.RenderTransform = new TranslateTransform() {
                X = -System.Math.Round(marginLeftLeratation) + transformPoint.X / zoomFactorProvider.ZoomFactor,
                Y = -System.Math.Round(marginTopLeratation) + transformPoint.Y / zoomFactorProvider.ZoomFactor
            };
            // The grid is enlarged by the same amount it is shifted left and up, so it still
            // covers the whole canvas.
            snapGridVisual.Width = pageCanvas.Width + marginLeftLeratation;
            snapGridVisual.Height = pageCanvas.Height + marginTopLeratation;
            // Detaches the reused grid from its previous parent before adding it, since an element
            // can have only one visual parent.
            snapGridVisual.RemoveFromVisualTree();
            pageCanvas.Children.Add(snapGridVisual);
        }

        private static FrameworkElement GetSnapGrid(UIElementCollection children) {
            foreach(UIElement element in children) {
                if(IsSnapGridVisual(element)) {
                    return element as FrameworkElement;
                }
            }
            return null;
        }

        private Grid CreateSnapGridVisual(double smallTick) {
            var secondaryTickColor = Color.FromArgb(0x43, 0xd3, 0xd3, 0xd3);
            var primaryTickColor = Color.FromArgb(0x28, 0x80, 0x80, 0x80);
            Grid grid = new Grid();
            // Dividing by the zoom factor keeps lines about one screen pixel wide; at zoom 2 they
            // are 0.5 units thick.
            double thickness = 1 / zoomFactorProvider.ZoomFactor;
            // Each border's Tag holds its tick period as a boxed double, which ApplyHatchThickness
            // unboxes to rescale the brush.
            grid.Children.Add(new Border { Background = BrushHelper.CreateHatchBrush(Orientation.Horizontal, smallTick, thickness, secondaryTickColor), Tag = smallTick });
            grid.Children.Add(new Border { Background = BrushHelper.CreateHatchBrush(Orientation.Vertical, smallTick, thickness, secondaryTickColor), Tag = smallTick });
            grid.Children.Add(new Border { Background = BrushHelper.CreateHatchBrush(Orientation.Horizontal, smallTick * smallTicksInLongTick, thickness, primaryTickColor), Tag = smallTick * smallTicksInLongTick });
            grid.Children.Add(new Border { Background = BrushHelper.CreateHatchBrush(Orientation.Vertical, smallTick * smallTicksInLongTick, thickness, primaryTickColor), Tag = smallTick * smallTicksInLongTick });
            return grid;
        }

        private void ApplyHatchThickness() {
            double thickness = 1 / zoomFactorProvider.ZoomFactor;
            // Every child is cast to Border and its Tag unboxed to double, so only borders tagged
            // with a double may be added to this grid.
            foreach(Border border in snapGridVisual.Children) {
                BrushHelper.ApplyHatchThickness(border.Background, (double)border.Tag, thickness);
            }
        }

        static bool IsSnapGridVisual(UIElement element) {
            return element is FrameworkElement && ((FrameworkElement)element).Name == SnapGridVisualName;
        }
    }
}
