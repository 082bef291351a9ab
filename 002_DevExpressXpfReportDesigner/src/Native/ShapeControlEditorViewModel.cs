/*
 * View model for the shape editor. The constructor reads the current shape settings from the
 * target element into notifying properties. The view edits these properties, and ApplyCommand
 * sends them all to the change service in one ChangeShape call and commits it. Changes stay local
 * until Apply runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Windows = System.Windows;
using System.Windows.Media;
using System.Windows.Input;
using DevExpress.Mvvm;
using DevExpress.Xpf.ReportDesigner.Native;
using DevExpress.XtraPrinting;
using DevExpress.Utils;
using DevExpress.Xpf.Core;
using System.Windows.Markup;
using System.Linq.Expressions;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.Mvvm.Native;
using System.IO;
using DevExpress.Xpf.Utils;

namespace DevExpress.Xpf.ReportDesigner.Native {
	public class ShapeControlEditorViewModel : INotifyPropertyChanged {
		/// <summary>
		/// Gives Apply access to ChangeService.
		/// </summary>
		readonly EditorServices services;
		/// <summary>
		/// Element taken from the control info; it is read once for the initial values and later
		/// gives the design name used in Apply.
		/// </summary>
		readonly Windows.FrameworkElement target;
		readonly IDictionary<string, object> customProperties;
		readonly DelegateCommand<object> applyCommand;
		ShapeKind shapeType;
		Color fillColor;
		int angle;
		bool isStretchShape;
		int lineWidth;
		int fillet;
		int starPointCount;
		int numberOfSides;
		/// <summary>
		/// These bounds and step sizes are static values for the view. The setters below do not
		/// check them, e.g. Angle accepts 400.
		/// </summary>
		public static int MaxAngle { get { return 360; } }
		public static int MinAngle { get { return 0; } }
		public static int MinWidth { get { return 0; } }
		public static int MaxWidth { get { return 9999; } }
		public static int MaxFillet { get { return 100; } }
		public static int MinFillet { get { return 0; } }
		public static int MaxCorners { get { return 9; } }
		public static int MinCorners { get { return 3; } }
		public static int FilletLargeStep { get { return 20; } }
		public static int FilletSmallStep { get { return 5; } }
		public static int CornersLargeStep { get { return 3; } }
		public static int CornersSmallStep { get { return 1; } }
		/// <summary>
		/// Every ShapeKind value, for a shape picker.
		/// </summary>
		public static Array ShapeTypes { get { return EnumExtensions.GetValues(typeof(ShapeKind)); } }
		public ICommand ApplyCommand {
			get { return this.applyCommand; }
		}
		/// <summary>
		/// False for Line, Brace, Bracket and Ellipse, and true for every other kind.
		/// </summary>
		public bool IsFillet {
			get {
				return ShapeType != ShapeKind.Line && ShapeType != ShapeKind.Brace && ShapeType != ShapeKind.Bracket &&
					!(ShapeType == ShapeKind.Ellipse);
			}
		}
		public bool IsStretchShape {
			get { return this.isStretchShape; }
			set {
				// Each setter returns early when the value does not change, so PropertyChanged is
				// raised only for real changes.
				if(this.isStretchShape == value) return;
				this.isStretchShape = value;
				RaisePropertyChanged(() => IsStretchShape);
			}
		}
		public ShapeKind ShapeType {
			get { return this.shapeType; }
			set {
				if(this.shapeType == value) return;
				this.shapeType = value;
				RaisePropertyChanged(() => ShapeType);
				// IsFillet depends on ShapeType, so its change is raised here too.
				RaisePropertyChanged(() => IsFillet);
			}
		}
		public Color FillColor {
			get { return this.fillColor; }
			set {
				if(this.fillColor == value) return;
				this.fillColor = value;
				RaisePropertyChanged(() => FillColor);
			}
		}
		public int Angle {
			get { return this.angle; }
			set {
				if(this.angle == value) return;
				this.angle = value;
				RaisePropertyChanged(() => Angle);
			}
		}
		public int LineWidth {
			get { return this.lineWidth; }
			set {
				if(this.lineWidth == value) return;
				this.lineWidth = value;
				RaisePropertyChanged(() => LineWidth);
			}
		}
		public int Fillet {
			get { return this.fillet; }
			set {
				if(this.fillet == value) return;
				this.fillet = value;
				RaisePropertyChanged(() => Fillet);
			}
		}
		public int StarPointCount {
			get { return this.starPointCount; }
			set {
				if(this.starPointCount == value) return;
				this.starPointCount = value;
				RaisePropertyChanged(() => StarPointCount);
			}
		}
		public int NumberOfSides {
			get { return this.numberOfSides; }
			set {
				if(this.numberOfSides == value) return;
				this.numberOfSides = value;
				RaisePropertyChanged(() => NumberOfSides);
			}
		}
		public ShapeControlEditorViewModel(ReportControlInfo controlInfo, EditorServices services,
				IDictionary<string, object> customProperties) {
			// All three arguments are required; Guard throws when any is null.
			Guard.ArgumentNotNull(controlInfo, "controlInfo");
			Guard.ArgumentNotNull(services, "services");
			Guard.ArgumentNotNull(customProperties, "customProperties");
			this.target = controlInfo.Element;
			this.services = services;
			this.customProperties = customProperties;
			// Apply ignores the command parameter.
			this.applyCommand = DelegateCommandFactory.Create<object>(Apply, false);
			var specifics = this.target.GetShapeCharacteristics();
			Angle = specifics.Angle;
			IsStretchShape = specifics.StretchShape;
			LineWidth = specifics.LineWidth;
			// The shape stores its fill as an ARGB integer. It is turned into a Color here and
			// back in Apply.
			FillColor = BrushHelper.ValueToColor(specifics.FillColorARGB);
			ShapeType = specifics.ShapeKind;
			Fillet = specifics.Fillet;
			StarPointCount = specifics.StarPointCount;
			NumberOfSides = specifics.NumberOfSides;
		}
		/// <summary>
		/// Sends every field at once, whether or not it changed, then commits so that the edit
		/// takes effect.
		/// </summary>
		void Apply(object parameter) {
			services.ChangeService.ChangeShape(target.GetDesignName(), ShapeType, BrushHelper.ColorToValue(FillColor), Angle, IsStretchShape, LineWidth, Fillet, StarPointCount, NumberOfSides);
			services.ChangeService.CommitChanges();
		}
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises PropertyChanged with the property name taken from the lambda expression.
		/// </summary>
		void RaisePropertyChanged<T>(Expression<Func<T>> property) {
			PropertyExtensions.RaisePropertyChanged(this, PropertyChanged, property);
		}
	}
}
