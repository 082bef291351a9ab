/*
 * A value converter that turns a FieldListNodeSpecifics into the field-list icon for that kind of
 * node. All icons are loaded once, in the static constructor, from designer resource images and
 * kept in a shared dictionary, so every converter instance reuses the same bitmaps. Conversion
 * works one way only: ConvertBack always throws NotSupportedException.
 */
using System;
using System.Collections.Generic;
using DevExpress.Data.Browsing.Design;
using System.Windows.Markup;
using System.Windows.Media.Imaging;
using DevExpress.Printing.Core;

namespace DevExpress.Xpf.ReportDesigner.Native {
	public class TypeSpecificsToImageConverter : System.Windows.Data.IValueConverter {
		static readonly Dictionary<FieldListNodeSpecifics, BitmapSource> images;
		/// <summary>
		/// The markup extension is called from code with a null service provider. If the result is
		/// not a BitmapSource, the cast throws. Because this runs inside the static constructor,
		/// that error appears as a TypeInitializationException the first time the converter type is
		/// used.
		/// </summary>
		static BitmapSource GetImageFromResource(string resourceName) {
			return (BitmapSource)new ReportDesignerResourceImageExtension() {
				ResourceName = resourceName
			}.ProvideValue(null);
		}
		static TypeSpecificsToImageConverter() {
			// Covers the 17 data kinds plus the 5 control kinds. A kind added to the enum without
			// an entry here converts to null instead of an image.
			images = new Dictionary<FieldListNodeSpecifics, BitmapSource>() {
				{FieldListNodeSpecifics.List, GetImageFromResource("Images/FieldList/List.png") },
				{FieldListNodeSpecifics.Parameters, GetImageFromResource("Images/FieldList/Parameters.png") },
				{FieldListNodeSpecifics.Default, GetImageFromResource("Images/FieldList/Default.png") },
				{FieldListNodeSpecifics.CalcDefault, GetImageFromResource("Images/FieldList/CalcDefault.png") },
				{FieldListNodeSpecifics.None, GetImageFromResource("Images/FieldList/None.png") },
				{FieldListNodeSpecifics.ListSource, GetImageFromResource("Images/FieldList/ListSource.png") },
				{FieldListNodeSpecifics.String, GetImageFromResource("Images/FieldList/ColumnString.png") },
				{FieldListNodeSpecifics.Int, GetImageFromResource("Images/FieldList/ColumnInt.png") },
				{FieldListNodeSpecifics.Float, GetImageFromResource("Images/FieldList/ColumnFloat.png") },
				{FieldListNodeSpecifics.DateTime, GetImageFromResource("Images/FieldList/ColumnDate.png") },
				{FieldListNodeSpecifics.Bool, GetImageFromResource("Images/FieldList/ColumnBool.png") },
				{FieldListNodeSpecifics.Array, GetImageFromResource("Images/FieldList/ColumnArray.png") },
				{FieldListNodeSpecifics.CalcString, GetImageFromResource("Images/FieldList/CalcString.png") },
				{FieldListNodeSpecifics.CalcInt, GetImageFromResource("Images/FieldList/CalcInt.png") },
				{FieldListNodeSpecifics.CalcFloat, GetImageFromResource("Images/FieldList/CalcFloat.png") },
				{FieldListNodeSpecifics.CalcDateTime, GetImageFromResource("Images/FieldList/CalcDate.png") },
				{FieldListNodeSpecifics.CalcBool, GetImageFromResource("Images/FieldList/CalcBool.png") },
				{FieldListNodeSpecifics.XRCheckBox, GetImageFromResource("Images/FieldList/XRCheckBox.png") },
				{FieldListNodeSpecifics.XRLabel, GetImageFromResource("Images/FieldList/XRLabel.png") },
				{FieldListNodeSpecifics.XRLine, GetImageFromResource("Images/FieldList/XRLine.png") },
				{FieldListNodeSpecifics.XRPictureBox, GetImageFromResource("Images/FieldList/XRPictureBox.png") },
				{FieldListNodeSpecifics.XRShape, GetImageFromResource("Images/FieldList/XRShape.png") },
			};
		}
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			BitmapSource imgsrc;
			// A null value throws when unboxed. A kind missing from the table leaves imgsrc null,
			// and that null is returned without error.
			images.TryGetValue((FieldListNodeSpecifics)value, out imgsrc);
			return imgsrc;
		}
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			throw new NotSupportedException();
		}
	}
}
