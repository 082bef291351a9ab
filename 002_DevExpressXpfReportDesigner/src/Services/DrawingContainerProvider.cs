/*
 * Keeps the panel passed at construction so the painting services here can reach one shared
 * drawing surface.
 */
using System.Windows.Controls;

namespace DevExpress.Xpf.ReportDesigner.Services {
    public class DrawingContainerProvider {
        public Panel DrawingContainer { get; private set; }
        public DrawingContainerProvider(Panel drawingContainer) {
            DrawingContainer = drawingContainer;
        }
    }
}
