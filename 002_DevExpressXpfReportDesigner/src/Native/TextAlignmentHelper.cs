/*
 * Extension methods that translate alignment between WPF's TextAlignment, WPF's
 * HorizontalAlignment and the printing library's TextAlignment, which combines a vertical row with
 * a horizontal column. The two WPF types map one-to-one. Going from printing to WPF drops the
 * vertical part, and going back always picks the Middle row, so a round trip turns TopLeft into
 * MiddleLeft. Any value outside the listed cases throws ArgumentException.
 */
using System;
using DevExpress.XtraPrinting;
using System.Windows;

namespace DevExpress.Xpf.ReportDesigner.Native {
	public static class TextAlignmentHelper {
		public static HorizontalAlignment MapTextAlignmentToHorizontalAlignment(this System.Windows.TextAlignment textAlignment) {
			switch (textAlignment) {
				case System.Windows.TextAlignment.Center:
					return HorizontalAlignment.Center;
				// Justify has no HorizontalAlignment of its own, so it maps to Stretch, and the
				// reverse method maps Stretch back to Justify.
				case System.Windows.TextAlignment.Justify:
					return HorizontalAlignment.Stretch;
				case System.Windows.TextAlignment.Left:
					return HorizontalAlignment.Left;
				case System.Windows.TextAlignment.Right:
					return HorizontalAlignment.Right;
				default:
					throw new ArgumentException("textAlignment");
			}
		}
		public static System.Windows.TextAlignment MapHorizontalAlignmentToTextAlignment(this HorizontalAlignment horzAlignment) {
			switch (horzAlignment) {
				case HorizontalAlignment.Center:
					return System.Windows.TextAlignment.Center;
				case HorizontalAlignment.Left:
					return System.Windows.TextAlignment.Left;
				case HorizontalAlignment.Right:
					return System.Windows.TextAlignment.Right;
				case HorizontalAlignment.Stretch:
					return System.Windows.TextAlignment.Justify;
				default:
					throw new ArgumentException("horzAlignment");
			}
		}
		/// <summary>
		/// The Top, Middle and Bottom variants of each column give the same result; only the
		/// horizontal part decides it.
		/// </summary>
		public static System.Windows.TextAlignment MapPrintingTextAlignmentToTextAlignment(this DevExpress.XtraPrinting.TextAlignment printAlignment) {
			switch (printAlignment) {
				case DevExpress.XtraPrinting.TextAlignment.BottomCenter:
				case DevExpress.XtraPrinting.TextAlignment.MiddleCenter:
				case DevExpress.XtraPrinting.TextAlignment.TopCenter:
					return System.Windows.TextAlignment.Center;
				case DevExpress.XtraPrinting.TextAlignment.BottomJustify:
				case DevExpress.XtraPrinting.TextAlignment.MiddleJustify:
				case DevExpress.XtraPrinting.TextAlignment.TopJustify:
					return System.Windows.TextAlignment.Justify;
				case DevExpress.XtraPrinting.TextAlignment.BottomLeft:
				case DevExpress.XtraPrinting.TextAlignment.MiddleLeft:
				case DevExpress.XtraPrinting.TextAlignment.TopLeft:
					return System.Windows.TextAlignment.Left;
				case DevExpress.XtraPrinting.TextAlignment.BottomRight:
				case DevExpress.XtraPrinting.TextAlignment.MiddleRight:
				case DevExpress.XtraPrinting.TextAlignment.TopRight:
					return System.Windows.TextAlignment.Right;
				default:
					throw new ArgumentException("printAlignment");
			}
		}
		/// <summary>
		/// Always returns the Middle variant, for example Left becomes MiddleLeft, so any Top or
		/// Bottom placement is lost.
		/// </summary>
		public static DevExpress.XtraPrinting.TextAlignment MapTextAlignmentToPrintingTextAlignment(this System.Windows.TextAlignment textAlignment) {
			switch (textAlignment) {
				case System.Windows.TextAlignment.Center:
					return DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
				case System.Windows.TextAlignment.Justify:
					return DevExpress.XtraPrinting.TextAlignment.MiddleJustify;
				case System.Windows.TextAlignment.Left:
					return DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
				case System.Windows.TextAlignment.Right:
					return DevExpress.XtraPrinting.TextAlignment.MiddleRight;
				default:
					// Unlike the other three methods, this exception carries no parameter name.
					throw new ArgumentException();
			}
		}
	}
}
