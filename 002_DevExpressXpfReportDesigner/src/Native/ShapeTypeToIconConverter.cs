/*
 * Maps a ShapeKind to a preview image for bindings. All nine images are loaded once, when the type
 * is first used, into a static dictionary. Convert then only looks a kind up, and ConvertBack is
 * not supported.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;
using DevExpress.XtraPrinting;
using System.Windows.Media.Imaging;
using System.Windows.Markup;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;

namespace DevExpress.Xpf.ReportDesigner.Native {
	public class ShapeTypeToIconConverter : IValueConverter {
		/// <summary>
		/// Built when the type first initializes, so a missing resource shows up on first use of
		/// the converter.
		/// </summary>
		static readonly Dictionary<ShapeKind, BitmapSource> images = new Dictionary<ShapeKind, BitmapSource> {
			{ ShapeKind.Arrow,GetImageFromResource("Images/Shape/ArrowPreview.png") },
			{ ShapeKind.Brace,GetImageFromResource("Images/Shape/BracePreview.png") },
			{ ShapeKind.Bracket,GetImageFromResource("Images/Shape/BracketPreview.png") },
			{ ShapeKind.Cross,GetImageFromResource("Images/Shape/CrossPreview.png") },
			{ ShapeKind.Ellipse,GetImageFromResource("Images/Shape/EllipsePreview.png") },
			{ ShapeKind.Line,GetImageFromResource("Images/Shape/LinePreview.png") },
			{ ShapeKind.Polygon,GetImageFromResource("Images/Shape/PolygonPreview.png") },
			{ ShapeKind.Rectangle,GetImageFromResource("Images/Shape/RectanglePreview.png") },
			{ ShapeKind.Star,GetImageFromResource("Images/Shape/StarPreview.png") }
		};
		static BitmapSource GetImageFromResource(string resourceName) {
			// Uses the markup extension directly to get the image from its resource name.
			var extension = new ReportDesignerResourceImageExtension { ResourceName = resourceName };
			// A null service provider is passed because the extension is used outside XAML here.
			return (BitmapSource)extension.ProvideValue(null);
		}
		#region IValueConverter Members
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			BitmapSource image;
			// The cast throws when the value is not a ShapeKind. A kind missing from the
			// dictionary gives null, so no image shows.
			images.TryGetValue((ShapeKind)value, out image);
			return image;
		}
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			// Images are one-way: there is no mapping from an image back to a shape kind.
			throw new NotSupportedException();
		}
		#endregion
	}
}
