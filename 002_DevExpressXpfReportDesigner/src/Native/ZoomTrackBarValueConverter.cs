/*
 * Maps zoom values to slider positions in two straight-line pieces, so that MiddleValue sits at
 * the middle of the track and the ranges below and above it each get half. ConvertBack inverts the
 * mapping and snaps the result to MinimumStep.
 */
using System;
using System.Windows.Data;

namespace DevExpress.Xpf.ReportDesigner.Native {
	public class ZoomTrackBarValueConverter : IValueConverter {
		public double Maximum { get; set; }
		public double Minimum { get; set; }
		public double MiddleValue { get; set; }
		public double MinimumStep { get; set; }
		double RealMiddleValue { get { return (Maximum - Minimum) / 2; } }
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			var newValue = (double)value;
			// Example: with Minimum 10, Maximum 500 and MiddleValue 100, RealMiddleValue is 245.
			// So 10 maps to 10, 100 maps to 255 (the middle of the track) and 500 maps to 500.
			// ConvertBack turns 255 back into 100.
			var res = newValue <= this.MiddleValue
				? RealMiddleValue / (MiddleValue - Minimum) * (newValue - Minimum) + Minimum
				: RealMiddleValue / (Maximum - MiddleValue) * (newValue - MiddleValue) + RealMiddleValue + Minimum;
			return res;
		}
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			var newValue = (double)value;
			var res = newValue <= RealMiddleValue + Minimum
				? (newValue - Minimum) / (RealMiddleValue / (MiddleValue - Minimum)) + Minimum
				: (newValue - RealMiddleValue - Minimum) / (RealMiddleValue / (Maximum - MiddleValue)) + MiddleValue;
			return Math.Round(res / MinimumStep) * MinimumStep;
		}
	}
}
