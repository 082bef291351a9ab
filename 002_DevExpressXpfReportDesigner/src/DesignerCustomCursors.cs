/*
 * Supplies four custom designer cursors through static properties, each of which creates its
 * cursor on first access and keeps it in a private static field. Each nested cursor class gets its
 * image from LoadCursorFile with a PNG path and reports a hot spot, the image point taken as the
 * pointer position.
 */
using System.Windows;
using System.Windows.Media;
using DevExpress.Xpf.Printing;

namespace DevExpress.Xpf.ReportDesigner {
	public static class DesignerCustomCursors {
		#region Properties

		public static CustomCursor SizeAllCursor
		{
			// The ?? assignment creates the cursor on the first read and returns the stored
			// instance on every later read.
			get { return sizeAllCursor ?? (sizeAllCursor = new SizeAllCustomCursor()); }
		}
		public static CustomCursor DragBindCursor
		{
			get { return dragBindCursor ?? (dragBindCursor = new DragBindCustomCursor()); }
		}
		public static CustomCursor DragAddCursor
		{
			get { return dragAddCursor ?? (dragAddCursor = new DragAddCustomCursor()); }
		}
		public static CustomCursor UnavailableCursor
		{
			get { return unavailableCursor ?? (unavailableCursor = new UnavailableCustomCursor()); }
		}

		#endregion

		private static CustomCursor sizeAllCursor;
		private static CustomCursor dragBindCursor;
		private static CustomCursor dragAddCursor;
		private static CustomCursor unavailableCursor;

		#region Nested classes

		class SizeAllCustomCursor : CustomCursor
		{
			public override ImageSource ImageSource
			{
				get { return LoadCursorFile("Images/Cursors/SizeAll.png", "DevExpress.Xpf.ReportDesigner"); }
			}
			public override Point HotSpot
			{
				// The pixel (13, 13) is treated as the pointer position, while the drag cursors
				// use the top-left corner (0, 0).
				get { return new Point(13, 13); }
			}
		}
		class DragBindCustomCursor : CustomCursor
		{
			public override ImageSource ImageSource
			{
				get { return LoadCursorFile("Images/Cursors/DragBind.png", "DevExpress.Xpf.ReportDesigner"); }
			}
			public override Point HotSpot
			{
				get { return new Point(0, 0); }
			}
		}
		class DragAddCustomCursor : CustomCursor
		{
			public override ImageSource ImageSource
			{
				get { return LoadCursorFile("Images/Cursors/DragAdd.png", "DevExpress.Xpf.ReportDesigner"); }
			}
			public override Point HotSpot
			{
				get { return new Point(0, 0); }
			}
		}
		class UnavailableCustomCursor : CustomCursor
		{
			public override ImageSource ImageSource
			{
				get { return LoadCursorFile("Images/Cursors/Unavailable.png", "DevExpress.Xpf.ReportDesigner"); }
			}
			public override Point HotSpot
			{
				get { return new Point(10, 10); }
			}
		}


		#endregion
	}
}
