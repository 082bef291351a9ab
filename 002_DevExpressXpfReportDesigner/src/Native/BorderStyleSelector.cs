/*
 * A one-way converter that picks one of six settable DataTemplates for a BorderDashStyle value, so
 * each border style can be shown with its own template.
 */
using DevExpress.XtraPrinting;
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
namespace DevExpress.Xpf.ReportDesigner.Native {
    public class BorderStyleSelector : IValueConverter {
        public DataTemplate SolidBorderTemplate { get; set; }
        public DataTemplate DashBorderTemplate { get; set; }
        public DataTemplate DotBorderTemplate { get; set; }
        public DataTemplate DashDotBorderTemplate { get; set; }
        public DataTemplate DashDotDotBorderTemplate { get; set; }
        public DataTemplate DoubleBorderTemplate { get; set; }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Null input yields no template.
            if(value == null)
                return null;
            // The value must be a boxed BorderDashStyle, or the unboxing cast throws.
            BorderDashStyle dashStyle = (BorderDashStyle)value;
            switch(dashStyle) {
                case BorderDashStyle.Solid:
                    return SolidBorderTemplate;
                case BorderDashStyle.Dash:
                    return DashBorderTemplate;
                case BorderDashStyle.Dot:
                    return DotBorderTemplate;
                case BorderDashStyle.DashDot:
                    return DashDotBorderTemplate;
                case BorderDashStyle.DashDotDot:
                    return DashDotDotBorderTemplate;
                case BorderDashStyle.Double:
                    return DoubleBorderTemplate;
            }
            // Any style without a matching template property throws NotSupportedException.
            throw new NotSupportedException();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Conversion runs one way only.
            throw new NotImplementedException();
        }
    }
}
