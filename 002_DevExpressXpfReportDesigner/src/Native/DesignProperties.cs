/*
 * Declares attached dependency properties that carry report-designer data on WPF elements, paired
 * with static Get/Set accessors. The data covers names, margin offsets, paper settings, text and
 * font settings, colors, borders, binding strings and shape or line data. Each property is
 * registered through DependencyPropertyManager.RegisterAttached with DesignProperties as owner,
 * and each getter casts the stored object back to the declared type. DesignPropertiesExtensions
 * reads several of these values back, turning margin offsets into document units and parsing the
 * binding, shape and line strings. Some getters are extension methods on DependencyObject; the
 * others must be called as plain static methods.
 */
namespace DevExpress.Xpf.ReportDesigner.Native {
	using System.Windows;
	using System.Windows.Media;
	using System.Drawing.Printing;
	using System.Drawing;
	using DevExpress.XtraPrinting;
	using DevExpress.Utils;
	using DevExpress.Xpf.Utils;
	using DevExpress.XtraPrinting.Native;
	using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
	using DevExpress.XtraReports.Service.Native;
	using Color = System.Windows.Media.Color;
	using FontStyle = System.Drawing.FontStyle;
	using TextAlignment = System.Windows.TextAlignment;
	/// <summary>
	/// Static holder of the registered property identifiers; it keeps no per-element state, since
	/// all values live on the elements the properties are attached to.
	/// </summary>
	public static class DesignProperties {
		#region Properties
		/// <summary>
		/// Designer name of the element, null until set; DesignPropertiesExtensions.GetDesignName
		/// reads it.
		/// </summary>
		public static readonly DependencyProperty NameProperty =
			DependencyPropertyManager.RegisterAttached(
				"Name", typeof(string), typeof(DesignProperties), new PropertyMetadata(null));
		/// <summary>
		/// Nullable enum with a null default, so a null result means no owner type was assigned,
		/// distinct from every enum member.
		/// </summary>
		public static readonly DependencyProperty BrickOwnerTypeProperty =
			DependencyPropertyManager.RegisterAttached(
				"BrickOwnerType", typeof(BrickOwnerType?), typeof(DesignProperties), new PropertyMetadata(null));
		/// <summary>
		/// Pixel position of the left margin line; GetPageMargins converts it directly into the
		/// left margin, so the default 0 gives a zero left margin.
		/// </summary>
		public static readonly DependencyProperty LeftMarginOffsetProperty =
			DependencyPropertyManager.RegisterAttached(
				"LeftMarginOffset", typeof(double), typeof(DesignProperties), new PropertyMetadata(0.0));
		/// <summary>
		/// Pixel position of the right margin line counted from the left edge, not a margin width:
		/// GetPageMargins subtracts it from ActualWidth, so leaving it at 0 yields a right margin
		/// as wide as the whole element.
		/// </summary>
		public static readonly DependencyProperty RightMarginOffsetProperty =
			DependencyPropertyManager.RegisterAttached(
				"RightMarginOffset", typeof(double), typeof(DesignProperties), new PropertyMetadata(0.0));
		/// <summary>
		/// Detail path string, null until set; read through either GetDetailPath overload.
		/// </summary>
		public static readonly DependencyProperty DetailPathProperty =
			DependencyPropertyManager.RegisterAttached(
				"DetailPath", typeof(string), typeof(DesignProperties), new PropertyMetadata(null));
		/// <summary>
		/// Page width in pixels, 0 until set.
		/// </summary>
		public static readonly DependencyProperty RealPageWidthProperty =
			DependencyPropertyManager.RegisterAttached(
				"RealPageWidth", typeof(double), typeof(DesignProperties), new PropertyMetadata(0.0));
		/// <summary>
		/// Pixel position of the top margin line, converted directly into the top margin like the
		/// left offset.
		/// </summary>
		public static readonly DependencyProperty TopMarginOffsetProperty =
			DependencyPropertyManager.RegisterAttached(
				"TopMarginOffset", typeof(double), typeof(DesignProperties), new PropertyMetadata(0.0));
		/// <summary>
		/// Pixel position of the bottom margin line counted from the top; GetPageMargins subtracts
		/// it from ActualHeight, mirroring the right offset.
		/// </summary>
		public static readonly DependencyProperty BottomMarginOffsetProperty =
			DependencyPropertyManager.RegisterAttached(
				"BottomMarginOffset", typeof(double), typeof(DesignProperties), new PropertyMetadata(0.0));
		/// <summary>
		/// Starts at ControlLayoutRules.None, so an element has no layout rules until one is
		/// assigned.
		/// </summary>
		public static readonly DependencyProperty ControlLayoutRulesProperty =
			DependencyPropertyManager.RegisterAttached(
				"ControlLayoutRules", typeof(ControlLayoutRules), typeof(DesignProperties), new PropertyMetadata(ControlLayoutRules.None));
		/// <summary>
		/// Defaults to an empty string, so GetText returns "" rather than null on an element where
		/// Text was never set.
		/// </summary>
		public static readonly DependencyProperty TextProperty =
			DependencyPropertyManager.RegisterAttached(
				"Text", typeof(string), typeof(DesignProperties), new PropertyMetadata(string.Empty));
		/// <summary>
		/// False by default: design stays off unless an element opts in.
		/// </summary>
		public static readonly DependencyProperty AllowDesignProperty =
			DependencyPropertyManager.RegisterAttached(
				"AllowDesign", typeof(bool), typeof(DesignProperties), new PropertyMetadata(false));
		public static readonly DependencyProperty IsImageEditableProperty =
			DependencyPropertyManager.RegisterAttached(
				"IsImageEditable", typeof(bool), typeof(DesignProperties), new PropertyMetadata(false));
		/// <summary>
		/// Nullable bool so that null, meaning not set, stays distinct from an explicit false.
		/// </summary>
		public static readonly DependencyProperty HasImageProperty =
			DependencyPropertyManager.RegisterAttached(
				"HasImage", typeof(bool?), typeof(DesignProperties), new PropertyMetadata(null));
		/// <summary>
		/// Uses System.Drawing.FontStyle through the alias above, not the WPF FontStyle; it is a
		/// flags enum, so combined styles such as bold plus italic fit in one value.
		/// </summary>
		public static readonly DependencyProperty FontStyleProperty =
			DependencyPropertyManager.RegisterAttached(
				"FontStyle", typeof(FontStyle), typeof(DesignProperties), new PropertyMetadata(FontStyle.Regular));
		public static readonly DependencyProperty ControlsUnityNameProperty =
			DependencyPropertyManager.RegisterAttached(
				"ControlsUnityName", typeof(string), typeof(DesignProperties), new PropertyMetadata(null));
		/// <summary>
		/// An unset size reads as 0.0, not as a default font size.
		/// </summary>
		public static readonly DependencyProperty FontSizeProperty =
			DependencyPropertyManager.RegisterAttached(
				"FontSize", typeof(double), typeof(DesignProperties), new PropertyMetadata(0.0));
		/// <summary>
		/// Empty string by default, like Text, so the getter never yields null for an unset
		/// element.
		/// </summary>
		public static readonly DependencyProperty FontFamilyNameProperty =
			DependencyPropertyManager.RegisterAttached(
				"FontFamilyName", typeof(string), typeof(DesignProperties), new PropertyMetadata(string.Empty));
		/// <summary>
		/// PaperKind comes from System.Drawing.Printing; an element with no explicit setting reads
		/// as Letter.
		/// </summary>
		public static readonly DependencyProperty PaperKindProperty =
			DependencyPropertyManager.RegisterAttached(
				"PaperKind", typeof(PaperKind), typeof(DesignProperties), new PropertyMetadata(PaperKind.Letter));
		public static readonly DependencyProperty LandscapeProperty =
			DependencyPropertyManager.RegisterAttached(
				"Landscape", typeof(bool), typeof(DesignProperties), new PropertyMetadata(false));
		/// <summary>
		/// WPF Color through the alias above; Transparent by default, as are BackColor and
		/// BorderColor.
		/// </summary>
		public static readonly DependencyProperty ForeColorProperty =
			DependencyPropertyManager.RegisterAttached(
				"ForeColor", typeof(Color), typeof(DesignProperties), new PropertyMetadata(Colors.Transparent));
		public static readonly DependencyProperty BackColorProperty =
			DependencyPropertyManager.RegisterAttached(
				"BackColor", typeof(Color), typeof(DesignProperties), new PropertyMetadata(Colors.Transparent));
		/// <summary>
		/// WPF TextAlignment through the alias, Left by default.
		/// </summary>
		public static readonly DependencyProperty TextAlignmentProperty =
			DependencyPropertyManager.RegisterAttached(
				"TextAlignment", typeof(TextAlignment), typeof(DesignProperties), new PropertyMetadata(TextAlignment.Left));
		/// <summary>
		/// Binding held in string form; DesignPropertiesExtensions.GetXRBinding parses it with
		/// XRBindingHelper.RestoreFromString and treats null or empty as no binding.
		/// </summary>
		public static readonly DependencyProperty XRBindingProperty =
			DependencyPropertyManager.RegisterAttached(
				"XRBinding", typeof(string), typeof(DesignProperties), new PropertyMetadata(null));
		/// <summary>
		/// The metadata default is false, matching the bool property type. GetCanXRBindOnClient
		/// casts the value straight to bool.
		/// </summary>
		public static readonly DependencyProperty CanXRBindOnClientProperty =
			DependencyPropertyManager.RegisterAttached(
				"CanXRBindOnClient", typeof(bool), typeof(DesignProperties), new PropertyMetadata(false));
		/// <summary>
		/// Starts at TextEditMode.RenderingTextProperties.
		/// </summary>
		public static readonly DependencyProperty TextEditModeProperty =
			DependencyPropertyManager.RegisterAttached(
				"TextEditMode", typeof(TextEditMode), typeof(DesignProperties), new PropertyMetadata(TextEditMode.RenderingTextProperties));
		public static readonly DependencyProperty XRControlTypeNameProperty =
			DependencyPropertyManager.RegisterAttached(
				"XRControlTypeName", typeof(string), typeof(DesignProperties), new PropertyMetadata(null));
		/// <summary>
		/// Custom control properties kept as one string, null until set.
		/// </summary>
		public static readonly DependencyProperty XRControlCustomPropertiesProperty =
			DependencyPropertyManager.RegisterAttached(
				"XRControlCustomProperties", typeof(string), typeof(DesignProperties), new PropertyMetadata(null));
		public static readonly DependencyProperty BorderColorProperty =
			DependencyPropertyManager.RegisterAttached(
				"BorderColor", typeof(Color), typeof(DesignProperties), new PropertyMetadata(Colors.Transparent));
		/// <summary>
		/// Defaults to 1.0, unlike the other double properties here, which default to 0.0.
		/// </summary>
		public static readonly DependencyProperty BorderWidthProperty =
			DependencyPropertyManager.RegisterAttached(
				"BorderWidth", typeof(double), typeof(DesignProperties), new PropertyMetadata(1.0));
		public static readonly DependencyProperty BorderDashStyleProperty =
			DependencyPropertyManager.RegisterAttached(
				"BorderDashStyle", typeof(BorderDashStyle), typeof(DesignProperties), new PropertyMetadata(BorderDashStyle.Solid));
		/// <summary>
		/// BorderSide.None by default, so an element reports no border sides even though the width
		/// already reads as 1.
		/// </summary>
		public static readonly DependencyProperty BorderSideProperty =
			DependencyPropertyManager.RegisterAttached(
				"BorderSide", typeof(BorderSide), typeof(DesignProperties), new PropertyMetadata(BorderSide.None));
		/// <summary>
		/// Shape data as one string; GetShapeCharacteristics splits it with
		/// XRShapeSpecificsHelper.Split.
		/// </summary>
		public static readonly DependencyProperty ShapeSpecificsProperty =
			DependencyPropertyManager.RegisterAttached(
				"ShapeSpecifics", typeof(string), typeof(DesignProperties), new PropertyMetadata(null));
		/// <summary>
		/// Line data as one string; GetLineCharacteristics splits it with
		/// XRLineSpecificsHelper.Split.
		/// </summary>
		public static readonly DependencyProperty LineSpecificsProperty =
			DependencyPropertyManager.RegisterAttached(
				"LineSpecifics", typeof(string), typeof(DesignProperties), new PropertyMetadata(null));
		#endregion
		#region PropertyGetters, PropertySetters
		/// <summary>
		/// Extension on DependencyObject; a null obj throws NullReferenceException, whereas
		/// GetDesignName on a FrameworkElement returns null instead.
		/// </summary>
		public static string GetName(this DependencyObject obj) {
			return (string)obj.GetValue(NameProperty);
		}
		public static void SetName(DependencyObject obj, string value) {
			obj.SetValue(NameProperty, value);
		}
		public static BrickOwnerType? GetBrickOwnerType(this DependencyObject obj) {
			// Unboxing to BrickOwnerType? accepts the null default, so this cast works whether or
			// not a value was set.
			return (BrickOwnerType?)obj.GetValue(BrickOwnerTypeProperty);
		}
		public static void SetBrickOwnerType(DependencyObject obj, BrickOwnerType? value) {
			obj.SetValue(BrickOwnerTypeProperty, value);
		}
		public static double GetLeftMarginOffset(DependencyObject obj) {
			// The unboxing cast relies on the stored value being a boxed double; the 0.0 metadata
			// default and WPF's type check in SetValue keep it that way.
			return (double)obj.GetValue(LeftMarginOffsetProperty);
		}
		public static void SetLeftMarginOffset(DependencyObject obj, double value) {
			obj.SetValue(LeftMarginOffsetProperty, value);
		}
		public static double GetRightMarginOffset(DependencyObject obj) {
			return (double)obj.GetValue(RightMarginOffsetProperty);
		}
		public static void SetRightMarginOffset(DependencyObject obj, double value) {
			obj.SetValue(RightMarginOffsetProperty, value);
		}
		/// <summary>
		/// For a FrameworkElement receiver, call syntax binds to the null-checking FrameworkElement
		/// overload in DesignPropertiesExtensions, since its parameter type is more specific.
		/// </summary>
		public static string GetDetailPath(this DependencyObject obj) {
			return (string)obj.GetValue(DetailPathProperty);
		}
		public static void SetDetailPath(DependencyObject obj, string value) {
			obj.SetValue(DetailPathProperty, value);
		}
		public static double GetRealPageWidth(DependencyObject obj) {
			return (double)obj.GetValue(RealPageWidthProperty);
		}
		public static void SetRealPageWidth(DependencyObject obj, double value) {
			obj.SetValue(RealPageWidthProperty, value);
		}
		public static double GetTopMarginOffset(DependencyObject obj) {
			return (double)obj.GetValue(TopMarginOffsetProperty);
		}
		public static void SetTopMarginOffset(DependencyObject obj, double value) {
			obj.SetValue(TopMarginOffsetProperty, value);
		}
		public static double GetBottomMarginOffset(DependencyObject obj) {
			return (double)obj.GetValue(BottomMarginOffsetProperty);
		}
		public static void SetBottomMarginOffset(DependencyObject obj, double value) {
			obj.SetValue(BottomMarginOffsetProperty, value);
		}
		public static ControlLayoutRules GetControlLayoutRules(this DependencyObject obj) {
			// Returns ControlLayoutRules.None when nothing was set.
			return (ControlLayoutRules)obj.GetValue(ControlLayoutRulesProperty);
		}
		public static void SetControlLayoutRules(DependencyObject obj, ControlLayoutRules value) {
			obj.SetValue(ControlLayoutRulesProperty, value);
		}
		public static string GetText(this DependencyObject obj) {
			return (string)obj.GetValue(TextProperty);
		}
		public static void SetText(DependencyObject obj, string value) {
			obj.SetValue(TextProperty, value);
		}
		public static bool GetAllowDesign(this DependencyObject obj) {
			return (bool)obj.GetValue(AllowDesignProperty);
		}
		public static void SetAllowDesign(DependencyObject obj, bool value) {
			obj.SetValue(AllowDesignProperty, value);
		}
		/// <summary>
		/// Not an extension method, so it must be called as
		/// DesignProperties.GetIsImageEditable(obj).
		/// </summary>
		public static bool GetIsImageEditable(DependencyObject obj) {
			return (bool)obj.GetValue(IsImageEditableProperty);
		}
		public static void SetIsImageEditable(DependencyObject obj, bool value) {
			obj.SetValue(IsImageEditableProperty, value);
		}
		public static bool? GetHasImage(DependencyObject obj) {
			// Returns null when the property was never set.
			return (bool?)obj.GetValue(HasImageProperty);
		}
		public static void SetHasImage(DependencyObject obj, bool? value) {
			obj.SetValue(HasImageProperty, value);
		}
		/// <summary>
		/// Returns System.Drawing.FontStyle, so WPF callers need to map it themselves.
		/// </summary>
		public static FontStyle GetFontStyle(this DependencyObject obj) {
			return (FontStyle)obj.GetValue(FontStyleProperty);
		}
		public static void SetFontStyle(DependencyObject obj, FontStyle value) {
			obj.SetValue(FontStyleProperty, value);
		}
		public static string GetControlsUnityName(DependencyObject obj) {
			return (string)obj.GetValue(ControlsUnityNameProperty);
		}
		public static void SetControlsUnityName(DependencyObject obj, string value) {
			obj.SetValue(ControlsUnityNameProperty, value);
		}
		public static double GetFontSize(this DependencyObject obj) {
			return (double)obj.GetValue(FontSizeProperty);
		}
		public static void SetFontSize(DependencyObject obj, double value) {
			obj.SetValue(FontSizeProperty, value);
		}
		public static string GetFontFamilyName(this DependencyObject obj) {
			return (string)obj.GetValue(FontFamilyNameProperty);
		}
		public static void SetFontFamilyName(DependencyObject obj, string value) {
			obj.SetValue(FontFamilyNameProperty, value);
		}
		/// <summary>
		/// Not an extension method; returns Letter when unset.
		/// </summary>
		public static PaperKind GetPaperKind(DependencyObject obj) {
			return (PaperKind)obj.GetValue(PaperKindProperty);
		}
		public static void SetPaperKind(DependencyObject obj, PaperKind value) {
			obj.SetValue(PaperKindProperty, value);
		}
		/// <summary>
		/// False, portrait, when unset.
		/// </summary>
		public static bool GetLandscape(this DependencyObject obj) {
			return (bool)obj.GetValue(LandscapeProperty);
		}
		public static void SetLandscape(DependencyObject obj, bool value) {
			obj.SetValue(LandscapeProperty, value);
		}
		public static Color GetForeColor(this DependencyObject obj) {
			return (Color)obj.GetValue(ForeColorProperty);
		}
		public static void SetForeColor(DependencyObject obj, Color value) {
			obj.SetValue(ForeColorProperty, value);
		}
		public static Color GetBackColor(this DependencyObject obj) {
			return (Color)obj.GetValue(BackColorProperty);
		}
		public static void SetBackColor(DependencyObject obj, Color value) {
			obj.SetValue(BackColorProperty, value);
		}
		public static TextAlignment GetTextAlignment(this DependencyObject obj) {
			return (TextAlignment)obj.GetValue(TextAlignmentProperty);
		}
		public static void SetTextAlignment(DependencyObject obj, TextAlignment value) {
			obj.SetValue(TextAlignmentProperty, value);
		}
		/// <summary>
		/// Returns the raw string; because this is not an extension method, control.GetXRBinding()
		/// on a FrameworkElement reaches the parsing overload in DesignPropertiesExtensions
		/// instead.
		/// </summary>
		public static string GetXRBinding(DependencyObject obj) {
			return (string)obj.GetValue(XRBindingProperty);
		}
		public static void SetXRBinding(DependencyObject obj, string value) {
			obj.SetValue(XRBindingProperty, value);
		}
		public static bool GetCanXRBindOnClient(DependencyObject obj) {
			// Reads the flag declared with CanXRBindOnClientProperty; false when unset.
			return (bool)obj.GetValue(CanXRBindOnClientProperty);
		}
		public static void SetCanXRBindOnClient(DependencyObject obj, bool value) {
			obj.SetValue(CanXRBindOnClientProperty, value);
		}
		public static TextEditMode GetTextEditMode(this DependencyObject obj) {
			return (TextEditMode)obj.GetValue(TextEditModeProperty);
		}
		public static void SetTextEditMode(DependencyObject obj, TextEditMode value) {
			obj.SetValue(TextEditModeProperty, value);
		}
		public static string GetXRControlTypeName(DependencyObject obj) {
			return (string)obj.GetValue(XRControlTypeNameProperty);
		}
		public static void SetXRControlTypeName(DependencyObject obj, string value) {
			obj.SetValue(XRControlTypeNameProperty, value);
		}
		public static string GetXRControlCustomProperties(DependencyObject obj) {
			return (string)obj.GetValue(XRControlCustomPropertiesProperty);
		}
		public static void SetXRControlCustomProperties(DependencyObject obj, string value) {
			obj.SetValue(XRControlCustomPropertiesProperty, value);
		}
		public static Color GetBorderColor(this DependencyObject obj) {
			// Transparent when unset.
			return (Color)obj.GetValue(BorderColorProperty);
		}
		public static void SetBorderColor(DependencyObject obj, Color value) {
			obj.SetValue(BorderColorProperty, value);
		}
		public static double GetBorderWidth(this DependencyObject obj) {
			// Returns 1.0 when unset.
			return (double)obj.GetValue(BorderWidthProperty);
		}
		public static void SetBorderWidth(DependencyObject obj, double value) {
			obj.SetValue(BorderWidthProperty, value);
		}
		public static BorderDashStyle GetBorderDashStyle(this DependencyObject obj) {
			return (BorderDashStyle)obj.GetValue(BorderDashStyleProperty);
		}
		public static void SetBorderDashStyle(DependencyObject obj, BorderDashStyle value) {
			obj.SetValue(BorderDashStyleProperty, value);
		}
		public static BorderSide GetBorderSide(this DependencyObject obj) {
			return (BorderSide)obj.GetValue(BorderSideProperty);
		}
		public static void SetBorderSide(DependencyObject obj, BorderSide value) {
			obj.SetValue(BorderSideProperty, value);
		}
		/// <summary>
		/// Raw string, null when unset; GetShapeCharacteristics turns it into ShapeSpecifics.
		/// </summary>
		public static string GetShapeSpecifics(DependencyObject obj) {
			return (string)obj.GetValue(ShapeSpecificsProperty);
		}
		public static void SetShapeSpecifics(DependencyObject obj, string value) {
			obj.SetValue(ShapeSpecificsProperty, value);
		}
		/// <summary>
		/// Raw string, null when unset; GetLineCharacteristics turns it into LineSpecifics.
		/// </summary>
		public static string GetLineSpecifics(DependencyObject obj) {
			return (string)obj.GetValue(LineSpecificsProperty);
		}
		public static void SetLineSpecifics(DependencyObject obj, string value) {
			obj.SetValue(LineSpecificsProperty, value);
		}
		#endregion
	}
}
