/*
 * Moves a single shared drawing container from the provider onto a page's Canvas, sized to the
 * canvas and layered above it; content that is not a Canvas is left untouched.
 */
using DevExpress.Xpf.ReportDesigner.Services.Native;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
namespace DevExpress.Xpf.ReportDesigner.Services.Native {
	public  class DrawingContainerIntruder : IPageContentDecorator	{
		readonly DrawingContainerProvider drawingContainerProvider;
		public DrawingContainerIntruder(DrawingContainerProvider drawingContainerProvider) {
			this.drawingContainerProvider = drawingContainerProvider;
		}
		public void Decorate(FrameworkElement pageContent) {
			var canvas = pageContent as Canvas;
			if(canvas == null)
				return;
			var drawingContainer = drawingContainerProvider.DrawingContainer;
			// Skips a canvas that already holds the container, so repeated calls do nothing.
			if (canvas.Children.Contains(drawingContainer))
				return;
			drawingContainer.Width = canvas.Width;
			drawingContainer.Height = canvas.Height;
			// The container is detached from its current parent because WPF rejects adding an
			// element that still has one.
			drawingContainer.RemoveFromVisualTree();
			Panel.SetZIndex(drawingContainer, 100);
			canvas.Children.Add(drawingContainer);
		}
	}
}
