/*
 * Places one DesignBorderControl in the shared drawing container over each target element, at the
 * element's position plus its render-offset correction. Each border is remembered by its target,
 * so an element gets at most one border. Painting is deferred through an OnLoadedScheduler tied to
 * the container. EraseAll removes every border and forgets them all. Bands get a thicker,
 * translucent border, and other controls get a thinner, opaque one.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.XtraReports.UI;
using System.Windows.Media;
using DevExpress.Utils;
using DevExpress.Xpf.Printing.Native;
using DevExpress.Xpf.ReportDesigner.Native;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.Core;

namespace DevExpress.Xpf.ReportDesigner.Services.Native
{
    public class ControlDesignBorderPainter : IControlDesignBorderPainter
    {
        UIElement TopLevelVisual { get { return topLevelVisualProvider.GetTopLevelVisual(); } }
        Panel DrawingContainer { get { return drawingContainerProvider.DrawingContainer; } }
        readonly DrawingContainerProvider drawingContainerProvider;
        readonly ITopLevelVisualProvider topLevelVisualProvider;
        readonly IZoomFactorProvider zoomFactorProvider;

        /// <summary>
        /// Keys are added only when the deferred paint runs, so a Paint repeated before then is
        /// caught by the second check inside the lambda.
        /// </summary>
        readonly Dictionary<FrameworkElement, DesignBorderControl> paintedBorders = new Dictionary<FrameworkElement, DesignBorderControl>();

        public ControlDesignBorderPainter(DrawingContainerProvider drawingContainerProvider, ITopLevelVisualProvider topLevelVisualProvider, IZoomFactorProvider zoomFactorProvider) {
            Guard.ArgumentNotNull(drawingContainerProvider, "drawingContainerProvider");
            Guard.ArgumentNotNull(topLevelVisualProvider, "topLevelVisualProvider");
            Guard.ArgumentNotNull(zoomFactorProvider, "zoomFactorProvider");
            this.drawingContainerProvider = drawingContainerProvider;
            this.topLevelVisualProvider = topLevelVisualProvider;
            this.zoomFactorProvider = zoomFactorProvider;
        }

        public void Paint(FrameworkElement targetControl, bool isBand) {
            if (paintedBorders.ContainsKey(targetControl))
                return;

            new OnLoadedScheduler().Schedule(() => {
                if (paintedBorders.ContainsKey(targetControl))
                    return;
                // The target's origin is converted into drawing-container coordinates before the
                // correction is added.
                Point position = targetControl.TranslatePoint(new Point(), DrawingContainer);

                // The render-offset correction between the target and the top-level visual is
                // added unscaled to both coordinates.
                Point targetControlOffset = RenderOffsetHelper.GetCorrectedRenderOffset(targetControl, TopLevelVisual);
                position.X += targetControlOffset.X;
                position.Y += targetControlOffset.Y;

                // Thickness is 1/zoom, tripled for bands: at zoom 2 a band border is 1.5 and a
                // control border is 0.5.
                double thicknessBase = 1 / zoomFactorProvider.ZoomFactor;
                if (isBand)
                    thicknessBase *= 3;

                // Bands use an alpha of 0x55, so their border is partly transparent; controls use
                // a full alpha of 0xFF.
                Color borderColor = isBand ?
                    Color.FromArgb(0x55, 0x18, 0xA7, 0xE0) :
                    Color.FromArgb(0xFF, 0xF0, 0x62, 0xF5);

                // Width and height are rounded from the target's actual size, so 20.4 becomes 20.
                DesignBorderControl borderControl = new DesignBorderControl() {
                    Width = Math.Round(targetControl.ActualWidth),
                    Height = Math.Round(targetControl.ActualHeight),
                    ThicknessValue = thicknessBase,
                    Position = new Point(position.X, position.Y),
                    BorderColor = borderColor
                };

                // Puts every border at the same z-index constant that PageContentProvider defines.
                Panel.SetZIndex(borderControl, PageContentProvider.DesignBorderControlZIndex);
                DrawingContainer.Children.Add(borderControl);
                paintedBorders.Add(targetControl, borderControl);

            }, DrawingContainer);
        }

        /// <summary>
        /// Each border is removed from the visual tree before the map is cleared; paints still
        /// waiting in the scheduler run afterwards and add their borders then.
        /// </summary>
        public void EraseAll() {
            foreach (FrameworkElement decorator in paintedBorders.Keys)
                paintedBorders[decorator].RemoveFromVisualTree();
            paintedBorders.Clear();
        }
    }
}
