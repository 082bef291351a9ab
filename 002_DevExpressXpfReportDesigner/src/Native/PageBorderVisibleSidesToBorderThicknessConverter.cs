/*
 * Picks a ruler's border thickness from the visible page sides; the converter parameter names the
 * ruler that owns the border.
 */
using DevExpress.Xpf.Core;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace DevExpress.Xpf.ReportDesigner.Native {
	public class PageBorderVisibleSidesToBorderThicknessConverter : IValueConverter {
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			var borderOwner = (string)parameter;
			var pageSides = (PageSide)value;
			if(borderOwner == "HorizontalRuler") {
				// The horizontal ruler draws its right edge only when the page's right side is
				// visible; for example, Left|Top gives 0,1,0,1.
				return pageSides.ContainsRightSide() ? new Thickness(0, 1, 1, 1) : new Thickness(0, 1, 0, 1);
			} else if(borderOwner == "VerticalRuler") {
				return pageSides.ContainsBottomSide() ? new Thickness(1, 0, 1, 1) : new Thickness(1, 0, 1, 0);
			}
			throw new NotSupportedException("borderOwner");
		}
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			throw new NotImplementedException();
		}
	}
}
