/*
 * Draws, updates and erases shapes keyed by a string id, each positioned relative to a given
 * UIElement with a size.
 */
using System.Windows;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
	public interface ICapturePaintService {
		void Draw(string id, Point startPos, UIElement relativeTo, Size size);
		void Change(string id, Point newPos, UIElement relativeTo, Size newSize);
		void Erase(string id);
	}
}
