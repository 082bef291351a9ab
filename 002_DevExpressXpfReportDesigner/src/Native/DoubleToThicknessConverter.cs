/*
 * Turns a double into a uniform Thickness for one-way WPF bindings; ConvertBack always throws.
 */
namespace DevExpress.Xpf.ReportDesigner.Native {
	using System;
	using System.Globalization;
	using System.Windows;
	using System.Windows.Data;
	using DevExpress.Xpf.Utils;
	using DevExpress.Utils;
	public class DoubleToThicknessConverter : IValueConverter {
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			// Expects a boxed double; a null or any other type makes the unboxing cast throw.
			return new Thickness((double)value);
		}
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			throw new NotSupportedException();
		}
	}
}
