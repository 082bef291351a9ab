/*
 * Shows an element only when the bound value's string form matches the converter parameter, e.g.
 * ShapeKind.Star with parameter "Star" gives Visible.
 */
using System;
using System.Windows.Data;
using System.Windows;
using DevExpress.XtraPrinting;

namespace DevExpress.Xpf.ReportDesigner.Native {
	public class ShapeTypeToVisibilityConverter : IValueConverter {
		#region IValueConverter Members
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			// A null value or parameter throws here. Any mismatch, including a difference in
			// letter case, gives Collapsed.
			return value.ToString() == parameter.ToString() ? Visibility.Visible : Visibility.Collapsed;
		}
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			// Only one-way binding is supported.
			throw new NotSupportedException();
		}
		#endregion
	}
}
