/*
 * Hands out the top-level visual as a UIElement on each request.
 */
using System.Windows;

namespace DevExpress.Xpf.ReportDesigner.Services {
	public interface ITopLevelVisualProvider {
		UIElement GetTopLevelVisual();
	}
}
