/*
 * Implements the top-level visual provider by always returning null instead of an element.
 */
using System.Windows;

namespace DevExpress.Xpf.ReportDesigner.Services {
    public class FakeTopLevelVisualProvider : ITopLevelVisualProvider {
        public UIElement GetTopLevelVisual() {
            return null;
        }
    }
}
