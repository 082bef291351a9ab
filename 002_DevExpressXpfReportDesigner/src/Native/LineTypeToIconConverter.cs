/*
 * Maps a line direction to a preview image for binding. The four images are loaded once from
 * designer resources into a static table shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.Xpf.ReportDesigner.Native {
	public class LineTypeToIconConverter : IValueConverter {
		static readonly Dictionary<LineDirection, BitmapSource> images = new Dictionary<LineDirection, BitmapSource>() { 
			{ LineDirection.Horizontal, GetImageFromResource("Images/Line/LinePreview.png") }, 
			{ LineDirection.Vertical, GetImageFromResource("Images/Line/LineVerticalPreview.png") },
			{ LineDirection.Slant, GetImageFromResource("Images/Line/LineSlantPreview.png") },
			{ LineDirection.BackSlant, GetImageFromResource("Images/Line/LineBackSlantPreview.png") }
		};
		static BitmapSource GetImageFromResource(string resourceName) {
			// Calls ProvideValue with no service provider and casts the result to BitmapSource.
			return (BitmapSource)new ReportDesignerResourceImageExtension() { ResourceName = resourceName }.ProvideValue(null);
		}
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			BitmapSource image;
			// A direction missing from the table leaves image null, so the binding receives null;
			// a value that is not a LineDirection throws on the cast.
			images.TryGetValue((LineDirection)value, out image);
			return image;
		}
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			throw new NotSupportedException();
		}
	}
}
