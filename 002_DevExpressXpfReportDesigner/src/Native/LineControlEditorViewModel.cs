/*
 * Edits a report line control's direction, dash style, width and colour. The constructor copies
 * the current values from the target element into four properties, and each property notifies
 * bound views when it changes. Apply writes all four values back through the change service and
 * then commits them. The static arrays and width limits give the view its choices and its range.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Media;
using DevExpress.Data.Utils;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Utils;
using DevExpress.Xpf.Core;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DashStyle = System.Drawing.Drawing2D.DashStyle;

namespace DevExpress.Xpf.ReportDesigner.Native {
	public class LineControlEditorViewModel : INotifyPropertyChanged {
		/// <summary>
		/// The enum values are fetched once and shared by all instances as the option lists offered
		/// to the view.
		/// </summary>
		static readonly LineDirection[] lineDirections = Helpers.GetEnumValues<LineDirection>();
		static readonly DashStyle[] lineBrushStyles = Helpers.GetEnumValues<DashStyle>();
		readonly EditorServices services;
		readonly System.Windows.FrameworkElement target;
		readonly IDictionary<string, object> customProperties;
		readonly DelegateCommand<object> applyCommand;
		LineDirection _LineDirection;
		DashStyle _LineStyle;
		int _LineWidth;
		Color _LineColor;
		public static LineDirection[] LineDirections {
			get { return lineDirections; }
		}
		public static DashStyle[] LineStyles {
			get { return lineBrushStyles; }
		}
		/// <summary>
		/// MinWidth and MaxWidth only report the range 1..9999 to the view; the LineWidth setter
		/// itself accepts any value.
		/// </summary>
		public static int MinWidth {
			get { return 1; }
		}
		public static int MaxWidth {
			get { return 9999; }
		}
		public System.Windows.Input.ICommand ApplyCommand {
			get { return applyCommand; }
		}
		public event PropertyChangedEventHandler PropertyChanged;
		public LineDirection LineDirection {
			get { return _LineDirection; }
			set {
				if(_LineDirection == value)
					return;
				_LineDirection = value;
				this.RaisePropertyChanged(() => LineDirection);
			}
		}
		public Color LineColor {
			get { return _LineColor; }
			set {
				if(_LineColor == value)
					return;
				_LineColor = value;
				this.RaisePropertyChanged(() => LineColor);
			}
		}
		public int LineWidth {
			get { return _LineWidth; }
			set {
				if(_LineWidth == value)
					return;
				_LineWidth = value;
				this.RaisePropertyChanged(() => LineWidth);
			}
		}
		public DashStyle LineStyle {
			get { return _LineStyle; }
			set {
				if(_LineStyle == value)
					return;
				_LineStyle = value;
				this.RaisePropertyChanged(() => LineStyle);
			}
		}
		public LineControlEditorViewModel(ReportControlInfo controlInfo, EditorServices services, IDictionary<string, object> customProperties) {
			Guard.ArgumentNotNull(controlInfo, "controlInfo");
			Guard.ArgumentNotNull(services, "services");
			Guard.ArgumentNotNull(customProperties, "customProperties");
			target = controlInfo.Element;
			this.services = services;
			this.customProperties = customProperties;
			applyCommand = DelegateCommandFactory.Create<object>(Apply, false);
			// Initial values come from the target element; the stored ARGB integer becomes a WPF
			// Color so the editor can bind to it, and Apply converts it back.
			var characteristics = target.GetLineCharacteristics();
			LineDirection = characteristics.LineDirection;
			LineStyle = characteristics.LineStyle;
			LineWidth = characteristics.LineWidth;
			LineColor = BrushHelper.ValueToColor(characteristics.ColorARGB);
		}
		void Apply(object parameter) {
			// The line is identified by its design name; the colour goes back as an ARGB value,
			// reversing the constructor's conversion.
			services.ChangeService.ChangeLine(target.GetDesignName(), LineDirection, LineStyle, LineWidth, BrushHelper.ColorToValue(LineColor));
			// The commit comes straight after the single ChangeLine call, so all four values go
			// out in one commit.
			services.ChangeService.CommitChanges();
		}
		void RaisePropertyChanged<T>(Expression<Func<T>> property) {
			PropertyExtensions.RaisePropertyChanged(this, PropertyChanged, property);
		}
	}
}
