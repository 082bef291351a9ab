/*
 * Holds one UI element and, on each request, returns the top-level visual found from it through
 * the GetTopLevelVisual extension.
 */
using System.Windows;
using DevExpress.Xpf.Core.Native;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
    public class TopLevelVisualProvider : ITopLevelVisualProvider {
        readonly UIElement child;
        public TopLevelVisualProvider(UIElement child) {
            this.child = child;
        }
        public UIElement GetTopLevelVisual() {
            return child.GetTopLevelVisual();
        }
    }
}
