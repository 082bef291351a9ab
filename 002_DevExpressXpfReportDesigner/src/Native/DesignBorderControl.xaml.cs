/*
 * A WPF user control whose visuals come from its XAML. It exposes a position, a line thickness and
 * a colour as dependency properties, so they can be bound or styled.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Xpf.Utils;

namespace DevExpress.Xpf.ReportDesigner.Native {
	public partial class DesignBorderControl : UserControl {
		/// <summary>
		/// Also the registered default of ThicknessValueProperty, so a control with no value set
		/// reports 1.
		/// </summary>
		public const double DefaultThicknessValue = 1;
		public static readonly DependencyProperty PositionProperty;
		public static readonly DependencyProperty ThicknessValueProperty;
		public static readonly DependencyProperty BorderColorProperty;
		static DesignBorderControl() {
			// Registered in the static constructor, so the fields exist before any instance. The
			// defaults are the point (0,0) and a Color with every channel 0, which is transparent
			// black.
			PositionProperty = DependencyPropertyManager.Register("Position", typeof(Point), typeof(DesignBorderControl), new PropertyMetadata(new Point()));
			ThicknessValueProperty = DependencyPropertyManager.Register("ThicknessValue", typeof(double), typeof(DesignBorderControl), new PropertyMetadata(DefaultThicknessValue));
			BorderColorProperty = DependencyPropertyManager.Register("BorderColor", typeof(Color), typeof(DesignBorderControl), new PropertyMetadata(new Color()));
		}
		public Point Position {
			get { return (Point)GetValue(PositionProperty); }
			set { SetValue(PositionProperty, value); }
		}
		public double ThicknessValue {
			get { return (double)GetValue(ThicknessValueProperty); }
			set { SetValue(ThicknessValueProperty, value); }
		}
		public Color BorderColor {
			get { return (Color)GetValue(BorderColorProperty); }
			set { SetValue(BorderColorProperty, value); }
		}
		public DesignBorderControl() {
			InitializeComponent();
		}
	}
}
