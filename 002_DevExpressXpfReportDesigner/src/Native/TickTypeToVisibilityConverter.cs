/*
 * Shows either a tick line or a tick label depending on the tick type; the converter parameter
 * chooses which of the two elements is being asked about.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;

namespace DevExpress.Xpf.ReportDesigner.Native {
	public class TickTypeToVisibilityConverter : IValueConverter {
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			var visibilityShouldBeChecked = parameter as string ;
			// A missing or empty parameter yields null instead of a Visibility.
			if(string.IsNullOrEmpty(visibilityShouldBeChecked)) return null;
			var tickType = (TickType)value;
			// For "Line", every tick type except MeasureUnitTextTick is visible. "TextBlock" is
			// the exact reverse, so each tick shows exactly one of the two elements.
			if(string.Equals(visibilityShouldBeChecked, "Line" )) {
				switch(tickType) {
					case TickType.StandardTick:
					case TickType.HalfMeasureUnitTick:
					case TickType.MeasureUnitTick:
						return Visibility.Visible;
					case TickType.MeasureUnitTextTick: 
						return Visibility.Collapsed;
					default:
						throw new MissingMemberException("missing tickType");
				}
			}
			if(string.Equals(visibilityShouldBeChecked, "TextBlock")) {
				switch(tickType) {
					case TickType.StandardTick:
					case TickType.HalfMeasureUnitTick:
					case TickType.MeasureUnitTick:
						return Visibility.Collapsed;
					case TickType.MeasureUnitTextTick:
						return Visibility.Visible;
					default:
						throw new MissingMemberException("missing tickType");
				}				
			}
			// Any other parameter text throws.
			throw new ArgumentException("Invalid converter's parameter");
		}
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			throw new NotImplementedException();
		}
	}
}
