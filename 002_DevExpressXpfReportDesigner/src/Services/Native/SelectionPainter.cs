/*
 * Draws selection frames over designer elements by adding a SelectionControl to the drawing
 * container for each selected element and its twins, and removes them all on request. Each frame
 * is placed from the element's location in the container, sized to extend 2 pixels beyond each
 * edge, and recorded in activeSelections. The dictionary keeps one frame per element until
 * EraseAll clears it. The list last passed to SetSelectedControls is handed to every frame created
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Utils;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.ReportDesigner.Native;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
    public class SelectionPainter : ISelectionPainter {
        readonly DrawingContainerProvider drawingContainerProvider;
        readonly ITopLevelVisualProvider topLevelVisualProvider;
        readonly IResizeService resizeService;
        readonly DevExpress.Xpf.Printing.ICursorService cursorService;
        readonly IZoomFactorProvider zoomFactorProvider;

        /// <summary>
        /// Border width in pixels at zoom 1; it is divided by the zoom factor when a frame is
        /// built.
        /// </summary>
        const double DefaultBorderWidth = 3;

        UIElement TopLevelVisual { get { return topLevelVisualProvider.GetTopLevelVisual(); } }

        /// <summary>
        /// One frame per element; checked before adding, so repeated Paint calls for the same
        /// element add nothing until EraseAll.
        /// </summary>
        readonly Dictionary<FrameworkElement, SelectionControl> activeSelections = new Dictionary<FrameworkElement, SelectionControl>();

        public SelectionPainter(
            DrawingContainerProvider drawingContainerProvider,
            ITopLevelVisualProvider topLevelVisualProvider,
            DevExpress.Xpf.Printing.ICursorService cursorService,
            IZoomFactorProvider zoomFactorProvider,
            IResizeService resizeService) {
            Guard.ArgumentNotNull(drawingContainerProvider, "drawingContainerProvider");
            Guard.ArgumentNotNull(topLevelVisualProvider, "topLevelVisualProvider");
            Guard.ArgumentNotNull(cursorService, "cursorService");
            Guard.ArgumentNotNull(resizeService, "resizeService");
            Guard.ArgumentNotNull(zoomFactorProvider, "zoomFactorProvider");

            this.drawingContainerProvider = drawingContainerProvider;
            this.topLevelVisualProvider = topLevelVisualProvider;
            this.cursorService = cursorService;
            this.resizeService = resizeService;
            this.zoomFactorProvider = zoomFactorProvider;
        }

        /// <summary>
        /// The element gets the supplied layout rules and primary flag; twins are always drawn with
        /// no layout rules and as non-primary.
        /// </summary>
        public void Paint(FrameworkElement element, IEnumerable<FrameworkElement> twins, ControlLayoutRules rules, bool isRealSelection) {
            Paint(element, rules, isRealSelection);
            foreach(var twin in twins)
                Paint(twin, ControlLayoutRules.None, false);
        }

        void Paint(FrameworkElement target, ControlLayoutRules options, bool isPrimarySelection) {
            var drawingContainer = drawingContainerProvider.DrawingContainer;
            // The work is deferred through OnLoadedScheduler tied to the container, so the
            // duplicate check and the dictionary entry happen when the callback runs, not when
            // Paint is called.
            new DevExpress.Xpf.Printing.Native.OnLoadedScheduler().Schedule(() => {
                if(activeSelections.ContainsKey(target))
                    return;

                // Origin of the element in container coordinates, then corrected by the render
                // offset relative to the top-level visual.
                var position = target.TranslatePoint(new Point(), drawingContainer);
                var offset = RenderOffsetHelper.GetCorrectedRenderOffset(target, TopLevelVisual);
                position.X += offset.X;
                position.Y += offset.Y;

                // The frame is the element size rounded up plus 4 and shifted by -2 on both axes,
                // so it overlaps 2 pixels on each side; a 100.3 by 20 element gets a 105 by 24
                // frame, and at zoom 2 the border width is 1.5.
                var selectionControl = new SelectionControl(resizeService, cursorService, selectedControls) {
                    Width = Math.Ceiling(target.Width) + 4,
                    Height = Math.Ceiling(target.Height) + 4,
                    ControlLayoutRules = options,
                    IsPrimarySelection = isPrimarySelection,
                    BorderWidth = DefaultBorderWidth / zoomFactorProvider.ZoomFactor,
                    ControlInfo = new NameDetailPathPair(target.GetDesignName(), target.GetDetailPath()),
                    RenderTransform = new TranslateTransform { X = position.X - 2, Y = position.Y - 2 }
                };
                Panel.SetZIndex(selectionControl, PageContentProvider.SelectionControlZIndex);
                drawingContainer.Children.Add(selectionControl);
                activeSelections.Add(target, selectionControl);
            }, drawingContainer);
        }

        /// <summary>
        /// Removes every frame from the visual tree and forgets them, so later Paint calls for the
        /// same elements draw again.
        /// </summary>
        public void EraseAll() {
            foreach(var item in activeSelections.Values)
                item.RemoveFromVisualTree();
            activeSelections.Clear();
        }

        /// <summary>
        /// Passed to each SelectionControl built after it is set; null until SetSelectedControls is
        /// first called.
        /// </summary>
        IEnumerable<NameDetailPathPair> selectedControls;
        public void SetSelectedControls(IEnumerable<NameDetailPathPair> selectedControls) {
            this.selectedControls = selectedControls;
        }
    }
}
