/*
 * Vertical guide mark control that copies its ViewInfo dependency property into DataContext
 * whenever it changes, so its content binds against the guide mark view info.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace DevExpress.Xpf.ReportDesigner.Native {
	public partial class VerticalGuideMarkControl : UserControl {
		public static readonly DependencyProperty ViewInfoProperty =
			DevExpress.Xpf.Utils.DependencyPropertyManager.Register("ViewInfo", typeof(GuideMarkViewInfo), typeof(VerticalGuideMarkControl),
			new PropertyMetadata(null, new PropertyChangedCallback(OnViewInfoChanged)));
		static void OnViewInfoChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var owner = (VerticalGuideMarkControl)sender;
			// Setting ViewInfo to null also clears DataContext, because NewValue is copied
			// unchanged.
			owner.DataContext = e.NewValue;
		}
		public VerticalGuideMarkControl() {
			InitializeComponent();
		}
		public GuideMarkViewInfo ViewInfo {
			get { return (GuideMarkViewInfo)GetValue(ViewInfoProperty); }
			set { SetValue(ViewInfoProperty, value); }
		}
	}
}
