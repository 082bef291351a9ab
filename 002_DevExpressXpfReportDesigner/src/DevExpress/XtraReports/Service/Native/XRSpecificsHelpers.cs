/*
 * Turns semicolon-separated strings into LineSpecifics or ShapeSpecifics, reading each field by
 * its position. Both helpers return null for a null or empty string instead of parsing it.
 */
using System;
using System.Drawing.Drawing2D;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Service.Native {
	/// <summary>
	/// Reads the line data that a page carries as "color;direction;style;width".
	/// </summary>
	public static class XRLineSpecificsHelper {
		public static LineSpecifics Split(string value) {
			if(string.IsNullOrEmpty(value)) return null;
			// Too few fields throw IndexOutOfRangeException, a bad number or enum name throws, and
			// extra fields are ignored. For example "-16777216;Horizontal;Solid;2" gives ColorARGB
			// -16777216 and LineWidth 2.
			var data = value.Split(';');
			return new LineSpecifics {
				ColorARGB = int.Parse(data[0]),
				LineDirection = (LineDirection)Enum.Parse(typeof(LineDirection), data[1]),
				LineStyle = (DashStyle)Enum.Parse(typeof(DashStyle), data[2]),
				LineWidth = int.Parse(data[3])
			};
		}
	}
	/// <summary>
	/// Reads the shape data that a page carries as "kind;fillColor;angle;stretch;lineWidth;fillet;starPointCount;numberOfSides".
	/// </summary>
	public static class XRShapeSpecificsHelper {
		public static ShapeSpecifics Split(string value) {
			if(string.IsNullOrEmpty(value)) return null;
			// Colors are signed decimal ARGB integers, so opaque white is -1; bool.Parse accepts
			// only True or False, ignoring case.
			var data = value.Split(';');
			return new ShapeSpecifics {
				ShapeKind = (ShapeKind)Enum.Parse(typeof(ShapeKind), data[0]),
				FillColorARGB = int.Parse(data[1]),
				Angle = int.Parse(data[2]),
				StretchShape = bool.Parse(data[3]),
				LineWidth = int.Parse(data[4]),
				Fillet = int.Parse(data[5]),
				StarPointCount = int.Parse(data[6]),
				NumberOfSides = int.Parse(data[7])
			};
		}
	}
}
