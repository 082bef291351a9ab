/*
 * Horizontal ruler that scrolls its inner scroll viewer to match the bound horizontal offset, and
 * applies that offset again whenever the control is resized.
 */
using DevExpress.Data;
using DevExpress.Xpf.Utils;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
namespace DevExpress.Xpf.ReportDesigner.Native {
	public partial class HorizontalRulerControl : RulerControlBase {
		public static readonly DependencyProperty HorizontalOffsetProperty =
			DependencyPropertyManager.Register("HorizontalOffset", typeof(double), typeof(HorizontalRulerControl),
			new PropertyMetadata(0.0, HorizontalOffsetChangedCallback));
		static void HorizontalOffsetChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((HorizontalRulerControl)d).OnHorizontalOffsetChanged((Double)e.NewValue);
		}
		public double HorizontalOffset {
			get { return (Double)GetValue(HorizontalOffsetProperty); }
			set { SetValue(HorizontalOffsetProperty, value);}
		}
		public HorizontalRulerControl() {
			InitializeComponent();
			// A resize applies the stored offset again even though the offset itself did not
			// change, so the ruler stays aligned with it after layout changes.
			this.SizeChanged += (s,e) =>{ ScrollContainer.ScrollToHorizontalOffset(HorizontalOffset);  };
		}
		void OnHorizontalOffsetChanged(double offset) {
			ScrollContainer.ScrollToHorizontalOffset(offset);
			// Forces layout at once, so the scrolled ruler is arranged before this callback
			// returns.
			UpdateLayout();
		}
	}
}
