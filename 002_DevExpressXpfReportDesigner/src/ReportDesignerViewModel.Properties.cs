/*
 * Shows the formatting of the current selection as bindable properties. Each getter passes
 * GetPropertyCore a fallback value, a reader for a control and a reader for the active text
 * editor. Each setter passes SetPropertyCore a writer that calls the change service only when the
 * value differs, plus a writer for the editor. Font name, font size and fore color skip controls
 * whose TextEditMode is Ignore; back color and border properties do not, and the border properties
 * do nothing in the editor. The setters raise no change notification; that happens when selection
 * or page content changes.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraPrinting;
using System.Windows.Media;
using System.Windows.Controls;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.ReportDesigner.Native;
using DevExpress.Xpf.ReportDesigner.Services.Native;
using System;
using DevExpress.Xpf.Printing.Native;
using DevExpress.Xpf.ReportDesigner.ServiceModel;
using System.Windows;
namespace DevExpress.Xpf.ReportDesigner {
	public partial class ReportDesignerViewModel {
		/// <summary>
		/// The FontSize setter clamps to this range.
		/// </summary>
		internal const int MinFontSize = 1;
		internal const int MaxFontSize = 999; 

		public virtual IEnumerable<string> FontNames {
			get { return FontManager.GetFontFamilyNames(); }
		}
		/// <summary>
		/// Falls back to "Arial" when nothing usable is selected. In the editor it reads the Source
		/// of the editor's FontFamily.
		/// </summary>
		public string FontName {
			get {
				return GetPropertyCore("Arial", control => control.GetFontFamilyName(),
					() => ((FontFamily)TextEditService.GetPropertyValue(Control.FontFamilyProperty)).Source, true);
			}
			set {
				var newFontFamilyName = value;
				SetPropertyCore((controlInfo, control) => {
					if(control.GetTextEditMode() == TextEditMode.Ignore)
						return;
					var currentFontFamilyName = control.GetFontFamilyName();
					if(currentFontFamilyName != newFontFamilyName) {
						ChangeService.ChangeFontFamily(controlInfo.Name, newFontFamilyName);
					}
				},
					() => TextEditService.SetPropertyValue(Control.FontFamilyProperty, new FontFamily(newFontFamilyName)));
			}
		}
		public virtual IEnumerable<int> FontSizes {
			get { return FontManager.GetPredefinedFontSizes(); }
		}
		/// <summary>
		/// The control's size is rounded by Convert.ToInt32, which rounds half to even, so 12.5
		/// reads as 12.
		/// </summary>
		public int FontSize {
			get {
				return GetPropertyCore(13, control => Convert.ToInt32(control.GetFontSize()),
					() => Convert.ToInt32(TextEditService.GetPropertyValue(Control.FontSizeProperty)), true);
			}
			set {
				// Clamped before use: 0 becomes 1 and 1500 becomes 999.
				var newFontSize = value;
				if (newFontSize < MinFontSize)
					newFontSize = ReportDesignerViewModel.MinFontSize;
				else if (newFontSize > MaxFontSize)
					newFontSize = MaxFontSize;
				SetPropertyCore((controlInfo, control) => {
					if(control.GetTextEditMode() == TextEditMode.Ignore)
						return;
					// The stored double is compared with the clamped int, so a control at 12.5 set
					// to 12 is still changed.
					var currentFontSize = control.GetFontSize();
					if(currentFontSize != newFontSize) {
						ChangeService.ChangeFontSize(controlInfo.Name, newFontSize);
					}
				},
					() => TextEditService.SetPropertyValue(Control.FontSizeProperty, Convert.ToDouble(newFontSize)));
			}
		}
		/// <summary>
		/// Passes false, so controls with TextEditMode.Ignore are read too; this also holds for the
		/// border properties.
		/// </summary>
		public Color BackColor {
			get {
				return GetPropertyCore(Colors.White, control => control.GetBackColor(),
					() => ((SolidColorBrush)TextEditService.GetPropertyValue(Control.BackgroundProperty)).Color, false);
			}
			set {
				var newBackColor = value;
				SetPropertyCore((controlInfo, control) => {
					var currentBackColor = control.GetBackColor();
					if(currentBackColor != newBackColor) {
						ChangeService.ChangeBackColor(controlInfo.Name, newBackColor);
					}
				},
					() => TextEditService.SetPropertyValue(Control.BackgroundProperty, new SolidColorBrush(newBackColor)));
			}
		}
		public Color BorderColor {
			get {
				// During text editing the getter returns White and the setter does nothing, just
				// as CanEditBorderProperties is false then.
				return GetPropertyCore(Colors.White, control => control.GetBorderColor(), () => Colors.White, false);
			}
			set {
				var newBorderColor = value;
				SetPropertyCore((controlInfo, control) => {
					var currentBorderColor = control.GetBorderColor();
					if(currentBorderColor != newBorderColor) {
						ChangeService.ChangeBorderColor(controlInfo.Name, newBorderColor);
					}
				}, () => { });
			}
		}
		public BorderDashStyle BorderDashStyle {
			get {
				return GetPropertyCore(BorderDashStyle.Solid, control => control.GetBorderDashStyle(), () => BorderDashStyle.Solid, false);
			}
			set {
				var newBorderDashStyle = value;
				SetPropertyCore((controlInfo, control) => {
					var currentBorderDashStyle = control.GetBorderDashStyle();
					if(currentBorderDashStyle != newBorderDashStyle) {
						ChangeService.ChangeBorderDashStyle(controlInfo.Name, newBorderDashStyle);
					}
				}, () => { });
			}
		}
		public double BorderWidth {
			get {
				return GetPropertyCore(1d, control => control.GetBorderWidth(), () => 1d, false);
			}
			set {
				var newBorderWidth = value;
				SetPropertyCore((controlInfo, control) => {
					var currentBorderWidth = control.GetBorderWidth();
					if(currentBorderWidth != newBorderWidth) {
						ChangeService.ChangeBorderWidth(controlInfo.Name, newBorderWidth);
					}
				}, () => { });
			}
		}
		/// <summary>
		/// Built on first read as 1 through 10.
		/// </summary>
		int[] borderWidthValues;
		public int[] BorderWidthValues {
			get {
				if(borderWidthValues == null)
					borderWidthValues = Enumerable.Range(1, 10).ToArray();
				return borderWidthValues;
			}
		}
		/// <summary>
		/// True when any found selected control has a border side other than None. Always false
		/// while editing.
		/// </summary>
		public bool CanEditBorderProperties {
			get {
				if(SelectionService.SelectionCount == 0 || TextEditService.IsEditing)
					return false;
				var controls = SelectionService.GetRealSelectionControls();
				return controls.Any(controlInfo => {
					var finder = DesignServices.Resolve<IFindControlService>();
					var control = finder.Find(controlInfo.Name, controlInfo.DetailPath);
					return control != null && control.GetBorderSide() != BorderSide.None;
				});
			}
		}
		public bool CanEditBorderSides {
			get {
				return SelectionService.SelectionCount != 0 && !TextEditService.IsEditing;
			}
		}

		/// <summary>
		/// Acts only on a change, and repaints or erases the borders at once.
		/// </summary>
		public bool ShowControlDesignBorders {
			get {
				return showControlDesignBorders;
			}
			set {
				if(showControlDesignBorders != value) {
					showControlDesignBorders = value;
					UpdateControlDesignBorders();
					RaisePropertyChanged(() => ShowControlDesignBorders);
				}
			}
		}
		public Color ForeColor {
			get {
				return GetPropertyCore(Colors.Black, control => control.GetForeColor(),
					() => ((SolidColorBrush)TextEditService.GetPropertyValue(Control.ForegroundProperty)).Color, true);
			}
			set {
				var newForeColor = value;
				SetPropertyCore((controlInfo, control) => {
					if(control.GetTextEditMode() == TextEditMode.Ignore)
						return;
					var currentForeColor = control.GetForeColor();
					if(currentForeColor != newForeColor) {
						ChangeService.ChangeForeColor(controlInfo.Name, newForeColor);
					}
				},
					() => TextEditService.SetPropertyValue(Control.ForegroundProperty, new SolidColorBrush(newForeColor)));
			}
		}
		bool isFieldListVisible = true;
		public bool IsFieldListVisible {
			get {
				return isFieldListVisible;
			}
			set {
				if(isFieldListVisible != value) {
					isFieldListVisible = value;
					RaisePropertyChanged(() => IsFieldListVisible);
				}
			}
		}
		FieldListControlViewModel fieldListControlViewModel;
		/// <summary>
		/// Assigned once in the constructor, hence the private setter.
		/// </summary>
		public FieldListControlViewModel FieldListControlViewModel {
			get {
				return fieldListControlViewModel;
			}
			private set {
				fieldListControlViewModel = value;
				RaisePropertyChanged(() => FieldListControlViewModel);
			}
		}
	}
}
