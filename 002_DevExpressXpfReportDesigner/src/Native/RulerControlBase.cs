/*
 * Base ruler control that holds the page border thickness and visible-side properties and uses its
 * DataContext as the ruler view info. On every size change it refreshes the inner scroll viewer
 * named scrollContainer and clips drawing to the new bounds.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Native;
using System.Windows.Media;
using DevExpress.Xpf.Utils;
namespace DevExpress.Xpf.ReportDesigner.Native {
	public class RulerControlBase : UserControl { 
		public static readonly DependencyProperty  PageBorderVisualThicknessProperty = DependencyPropertyManager.Register("PageBorderVisualThickness", typeof(Thickness), typeof(RulerControlBase), new PropertyMetadata(default(Thickness)));
		/// <summary>
		/// All sides are visible by default.
		/// </summary>
		public static readonly DependencyProperty PageBorderVisibleSidesProperty = DependencyPropertyManager.Register("PageBorderVisibleSides", typeof(PageSide), typeof(RulerControlBase), new PropertyMetadata(PageSide.All));
		public Thickness PageBorderVisualThickness {
			get { return (Thickness)GetValue(PageBorderVisualThicknessProperty); }
			set { SetValue(PageBorderVisualThicknessProperty, value); }
		}
		public PageSide PageBorderVisibleSides {
			get { return (PageSide)GetValue(PageBorderVisibleSidesProperty); }
			set { SetValue(PageBorderVisibleSidesProperty, value); }
		}
		public RulerViewInfo ViewInfo {
			get { return DataContext as RulerViewInfo; }
			set { DataContext = value; }
		}
		/// <summary>
		/// Looked up by name on every access; the as cast yields null when the element found is not
		/// a ScrollViewer.
		/// </summary>
		protected ScrollViewer ScrollContainer { get { return LayoutHelper.FindElementByName(this, "scrollContainer") as ScrollViewer; } }
		public RulerControlBase() {
			SizeChanged += RulerControl_SizeChanged;
		}
		/// <summary>
		/// The clip takes the new actual size (Width and Height are NaN when unset) and keeps
		/// tick drawing inside the ruler's bounds.
		/// </summary>
		void RulerControl_SizeChanged(object sender, SizeChangedEventArgs e) {
			// Scroll info is invalidated before clipping, so the viewer recalculates its extents
			// for the new size.
			ScrollContainer.InvalidateScrollInfo();
			Clip = new RectangleGeometry { Rect = new Rect(0, 0, e.NewSize.Width, e.NewSize.Height) };
		}
	}
}
