/*
 * Draws, moves and removes black outline borders inside the shared drawing container, each keyed
 * by a string id. Draw and Change defer their work through an OnLoadedScheduler tied to the
 * container, while Erase acts at once. activeCaptures maps each id to its outline so that Change
 * and Erase can find it. Drawing an id that is still active is ignored.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Printing.Native;
using System.Windows.Media;
using DevExpress.Utils;
using DevExpress.Xpf.Core;

namespace DevExpress.Xpf.ReportDesigner.Services.Native
{
    public class CapturePaintService : ICapturePaintService
    {
        public CapturePaintService(DrawingContainerProvider drawingContainerProvider, IZoomFactorProvider zoomFactorProvider) {
            Guard.ArgumentNotNull(drawingContainerProvider, "drawingContainerProvider");
            Guard.ArgumentNotNull(zoomFactorProvider, "zoomFactorProvider");
            this.drawingContainerProvider = drawingContainerProvider;
            this.zoomFactorProvider = zoomFactorProvider;
        }

        readonly DrawingContainerProvider drawingContainerProvider;
        readonly IZoomFactorProvider zoomFactorProvider;
        /// <summary>
        /// An id is added only when its deferred Draw action runs, so a Change or Erase called
        /// before then finds nothing and does nothing.
        /// </summary>
        readonly Dictionary<string, FrameworkElement> activeCaptures = new Dictionary<string, FrameworkElement>();

        public void Draw(string id, Point startPos, UIElement relativeTo, Size size) {
            if (activeCaptures.ContainsKey(id))
                return;
            Panel drawingContainer = drawingContainerProvider.DrawingContainer;

            new OnLoadedScheduler().Schedule(() => {
                // Checked again because another scheduled Draw with the same id may have run
                // first.
                if (activeCaptures.ContainsKey(id))
                    return;
                FrameworkElement outline = CreateOutlineVisual(size.Width, size.Height);
                // Converts the point from relativeTo's coordinates into the container's, then
                // rounds each coordinate, so 12.6 becomes 13.
                Point pos = relativeTo.TranslatePoint(startPos, drawingContainer);
                outline.RenderTransform = new TranslateTransform() { X = Math.Round(pos.X), Y = Math.Round(pos.Y) };
                drawingContainer.Children.Add(outline);
                activeCaptures.Add(id, outline);
            }, drawingContainer);
        }

        public void Change(string id, Point newPos, UIElement relativeTo, Size newSize) {
            FrameworkElement outline = null;
            Panel drawingContainer = drawingContainerProvider.DrawingContainer;
            // Unknown ids are ignored; the outline is looked up now, but it is moved and resized
            // only when the scheduler runs.
            if (activeCaptures.TryGetValue(id, out outline))
                new OnLoadedScheduler().Schedule(() => {
                    Point pos = relativeTo.TranslatePoint(newPos, drawingContainer);
                    outline.RenderTransform = new TranslateTransform() { X = Math.Round(pos.X), Y = Math.Round(pos.Y) };
                    outline.Width = newSize.Width;
                    outline.Height = newSize.Height;
                }, drawingContainer);
        }

        public void Erase(string id) {
            FrameworkElement visual = null;
            // Removes the outline from the visual tree and forgets the id, so the same id can be
            // drawn again.
            if (activeCaptures.TryGetValue(id, out visual)) {
                visual.RemoveFromVisualTree();
                activeCaptures.Remove(id);
            }
        }

        /// <summary>
        /// The border thickness is 1/zoom, which is 0.5 at zoom 2; turning hit testing off keeps
        /// the outline from taking mouse input.
        /// </summary>
        FrameworkElement CreateOutlineVisual(double width, double height) {
            return new Border() {
                BorderThickness = new Thickness(1 / zoomFactorProvider.ZoomFactor),
                BorderBrush = new SolidColorBrush(Colors.Black),
                Width = width,
                Height = height,
                IsHitTestVisible = false
            };
        }
    }
}
