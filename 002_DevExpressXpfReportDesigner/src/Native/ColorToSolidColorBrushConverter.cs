/*
 * Converts a WPF Color to a new SolidColorBrush and back to its color.
 */
using System;
using System.Windows.Media;
using System.Windows.Data;
namespace DevExpress.Xpf.ReportDesigner.Native {
    public class ColorToSolidColorBrushConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Input that is not a Color throws on the cast.
            return new SolidColorBrush((Color)value);
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Values that are not a SolidColorBrush convert back to null.
            return (value is SolidColorBrush) ? (object)((SolidColorBrush)value).Color : null;
        }
    }
}
