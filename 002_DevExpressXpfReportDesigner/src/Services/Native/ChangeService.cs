/*
 * Records each designer edit as an edit action in a private list and sends the whole list to the
 * invoker when CommitChanges is called. Every public change method builds one action from its
 * arguments and hands it to Add, which stamps the target control's name. Multi-control commands
 * pass through AddCommand first to attach all their names. Report-wide changes such as margins,
 * page settings, watermarks and drops carry a null control name. Actions are sent in the order
 * they were recorded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Media;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.Printing.Core;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;
using DevExpress.Xpf.ReportDesigner.Native;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
	/// <summary>
	/// Collects the designer's edits as edit actions; CommitChanges sends them to the report service in one batch.
	/// </summary>
	public class ChangeService : IChangeService {
		readonly IEditActionsInvoker editActionsInvoker;
		/// <summary>
		/// Pending actions, kept in call order and emptied by each commit.
		/// </summary>
		readonly List<EditActionBase> actions = new List<EditActionBase>();

		public ChangeService(IEditActionsInvoker editActionsInvoker) {
			// A null invoker fails here rather than at the first commit.
			Guard.ArgumentNotNull(editActionsInvoker, "editActionsInvoker");
			this.editActionsInvoker = editActionsInvoker;
		}

		public event EventHandler Changed;

		public void CommitChanges() {
			// An empty list returns early, so neither the invoker nor Changed is called.
			if(actions.Count == 0) return;
			// The list is copied and cleared before Invoke, so actions recorded while the invoker
			// runs start a new batch instead of being sent twice or cleared unsent. If Invoke
			// throws, this batch is not kept and Changed is not raised.
			var batch = actions.ToArray();
			actions.Clear();
			editActionsInvoker.Invoke(batch, true);
			// Changed is raised only after a non-empty batch has been handed over.
			if(Changed != null) Changed(this, EventArgs.Empty);
		}

		/// <summary>
		/// Every action goes through here; controlName is null for report-level actions.
		/// </summary>
		void Add(EditActionBase action, string controlName) {
			action.ControlName = controlName;
			actions.Add(action);
		}
		/// <summary>
		/// Command actions carry both names: ControlNames holds the whole array, and primaryName
		/// goes into ControlName through Add.
		/// </summary>
		void AddCommand(ExecuteCommandAction action, string primaryName, string[] names) {
			action.ControlNames = names;
			Add(action, primaryName);
		}

		public void AlignLeft(string primaryName, string[] names) { AddCommand(new AlignLeftCommandAction(), primaryName, names); }
		public void AlignRight(string primaryName, string[] names) { AddCommand(new AlignRightCommandAction(), primaryName, names); }
		public void AlignTop(string primaryName, string[] names) { AddCommand(new AlignTopCommandAction(), primaryName, names); }
		public void AlignBottom(string primaryName, string[] names) { AddCommand(new AlignBottomCommandAction(), primaryName, names); }
		public void AlignHorizontalCenter(string primaryName, string[] names) { AddCommand(new AlignHorizontalCenterCommandAction(), primaryName, names); }
		public void AlignVerticalCenter(string primaryName, string[] names) { AddCommand(new AlignVerticalCenterCommandAction(), primaryName, names); }
		public void AlignEqualSpacingHorizontally(string primaryName, string[] names) { AddCommand(new EqualSpacingHorizontallyCommandAction(), primaryName, names); }
		public void AlignEqualSpacingVertically(string primaryName, string[] names) { AddCommand(new EqualSpacingVerticallyCommandAction(), primaryName, names); }
		public void IncreaseHorizontalSpacing(string primaryName, string[] names) { AddCommand(new IncreaseHorizontalSpacingCommandAction(), primaryName, names); }
		public void IncreaseVerticalSpacing(string primaryName, string[] names) { AddCommand(new IncreaseVerticalSpacingCommandAction(), primaryName, names); }
		public void DecreaseHorizontalSpacing(string primaryName, string[] names) { AddCommand(new DecreaseHorizontalSpacingCommandAction(), primaryName, names); }
		public void DecreaseVerticalSpacing(string primaryName, string[] names) { AddCommand(new DecreaseVerticalSpacingCommandAction(), primaryName, names); }
		public void RemoveHorizontalSpacing(string primaryName, string[] names) { AddCommand(new RemoveHorizontalSpacingCommandAction(), primaryName, names); }
		public void RemoveVerticalSpacing(string primaryName, string[] names) { AddCommand(new RemoveVerticalSpacingCommandAction(), primaryName, names); }
		public void LayoutCenterHorizontally(string primaryName, string[] names) { AddCommand(new LayoutCenterHorizontallyCommandAction(), primaryName, names); }
		public void LayoutCenterVertically(string primaryName, string[] names) { AddCommand(new LayoutCenterVerticallyCommandAction(), primaryName, names); }
		/// <summary>
		/// The three same-size layouts map to the AlignInWidth, AlignInHeight and AlignInSize
		/// command actions.
		/// </summary>
		public void LayoutSameWidth(string primaryName, string[] names) { AddCommand(new AlignInWidthCommandAction(), primaryName, names); }
		public void LayoutSameHeight(string primaryName, string[] names) { AddCommand(new AlignInHeightCommandAction(), primaryName, names); }
		public void LayoutSameSize(string primaryName, string[] names) { AddCommand(new AlignInSizeCommandAction(), primaryName, names); }
		public void BringToFront(string primaryName, string[] names) { AddCommand(new BringToFrontCommandAction(), primaryName, names); }
		public void SendToBack(string primaryName, string[] names) { AddCommand(new SendToBackCommandAction(), primaryName, names); }

		/// <summary>
		/// BrushHelper converts the WPF color to the stored value. Back, fore and border colors
		/// share one action type and differ only in PropertyName.
		/// </summary>
		void ChangeColor(string name, string propertyName, Color color) {
			Add(new AssignColorPropertyAction { PropertyName = propertyName, Value = BrushHelper.ColorToValue(color) }, name);
		}
		public void ChangeBackColor(string name, Color color) { ChangeColor(name, "BackColor", color); }
		public void ChangeForeColor(string name, Color color) { ChangeColor(name, "ForeColor", color); }
		public void ChangeBorderColor(string name, Color color) { ChangeColor(name, "BorderColor", color); }
		public void ChangeBorderDashStyle(string name, BorderDashStyle dashStyle) { Add(new ChangeBordersDashStyleAction { BorderDashStyle = dashStyle }, name); }
		public void ChangeBorderWidth(string name, double width) { Add(new ChangeBordersWidthAction { BorderWidth = width }, name); }
		public void ChangeBorders(string name, BorderSide borders) { Add(new ChangeBordersAction { BorderSide = borders }, name); }
		/// <summary>
		/// Each font call makes its own ChangeFontAction with only one of FontFamilyName, FontSize
		/// or FontStyle set, so changing both family and size records two actions. FontSize is
		/// narrowed from double to float.
		/// </summary>
		public void ChangeFontFamily(string name, string fontFamilyName) { Add(new ChangeFontAction { FontFamilyName = fontFamilyName }, name); }
		public void ChangeFontSize(string name, double fontSize) { Add(new ChangeFontAction { FontSize = (float)fontSize }, name); }
		public void ChangeFontStyle(string name, System.Drawing.FontStyle fontStyle) { Add(new ChangeFontAction { FontStyle = fontStyle }, name); }
		public void ChangeTextAlignment(string name, TextAlignment textAlignment) { Add(new ChangeTextAlignmentAction { TextAlignment = textAlignment }, name); }
		/// <summary>
		/// Multiline is recorded before Text, so it comes first in the batch. When isMultiline is
		/// false nothing about Multiline is recorded, and the control's current setting is left as
		/// it is.
		/// </summary>
		public void ChangeText(string name, string text, bool isMultiline) {
			if(isMultiline)
				Add(new AssignPropertyAction { PropertyName = "Multiline", Value = true }, name);
			Add(new AssignPropertyAction { PropertyName = "Text", Value = text }, name);
		}
		public void ChangeLine(string name, LineDirection lineDirection, System.Drawing.Drawing2D.DashStyle lineStyle, int lineWidth, int color) {
			// ChangeLine and ChangeShape pack their arguments into the same specifics types that
			// XRLineSpecificsHelper and XRShapeSpecificsHelper fill from strings.
			var specifics = new LineSpecifics { LineDirection = lineDirection, LineStyle = lineStyle, LineWidth = lineWidth, ColorARGB = color };
			Add(new ChangeLineAction { Specifics = specifics }, name);
		}
		public void ChangeShape(string name, ShapeKind shapeKind, int fillColor, int angle, bool stretch, int lineWidth, int fillet, int starPointCount, int numberOfSides) {
			var specifics = new ShapeSpecifics {
				ShapeKind = shapeKind, FillColorARGB = fillColor, Angle = angle, StretchShape = stretch, LineWidth = lineWidth,
				Fillet = fillet, StarPointCount = starPointCount, NumberOfSides = numberOfSides
			};
			Add(new ChangeShapeAction { Specifics = specifics }, name);
		}
		public void ChangeImage(string name, byte[] imageData) { Add(new ChangeImageAction { Image = imageData }, name); }
		/// <summary>
		/// Clearing assigns null to the Image property instead of using a ChangeImageAction.
		/// </summary>
		public void ClearImage(string name) { Add(new AssignPropertyAction { PropertyName = "Image", Value = null }, name); }
		/// <summary>
		/// The parameters feed LeftChange and RightChange directly, and no control is named.
		/// </summary>
		public void ChangeMargins(int leftChange, int rightChange) { Add(new ChangeReportMarginsAction { LeftChange = leftChange, RightChange = rightChange }, null); }
		public void ChangePageSettings(XtraPageSettingsBase pageSettings) {
			// Page settings travel as the data produced by Helper.SerializePageSettings.
			Add(new ChangePageSettingsAction { SerializedPageData = Helper.SerializePageSettings(pageSettings) }, null);
		}
		public void AssignWatermark(XpfWatermark watermark) {
			// The watermark is saved to a memory stream and sent as its bytes; the stream is
			// disposed once ToArray has copied them.
			using(var stream = new MemoryStream()) {
				watermark.SaveToStream(stream);
				Add(new AssignWatermarkAction { Watermark = stream.ToArray() }, null);
			}
		}
		public void AssignXRBinding(string name, XRBindingProxy binding) { Add(new AssignXRBindingAction { Binding = binding }, name); }
		public void Delete(string name) { Add(new DeleteControlAction(), name); }
		/// <summary>
		/// Records a new parent together with a position, with both coordinates narrowed to float.
		/// </summary>
		public void Move(string name, string parentName, double left, double top) {
			Add(new ChangeParentAction { ParentName = parentName, Left = (float)left, Top = (float)top }, name);
		}
		public void Shift(string name, double xChange, double yChange) {
			Add(new MoveControlAction { OffsetX = (float)xChange, OffsetY = (float)yChange }, name);
		}
		/// <summary>
		/// For example, Resize(name, -5, 0, 5, 0) records OffsetX -5, OffsetY 0, WidthChange 5 and
		/// HeightChange 0 as floats.
		/// </summary>
		public void Resize(string name, double deltaLeft, double deltaTop, double deltaWidth, double deltaHeight) {
			Add(new ResizeControlAction { OffsetX = (float)deltaLeft, OffsetY = (float)deltaTop, WidthChange = (float)deltaWidth, HeightChange = (float)deltaHeight }, name);
		}
		/// <summary>
		/// Drops name their target through ParentName and pass null to Add, so ControlName stays
		/// null.
		/// </summary>
		public void DropControl(string parentName, double left, double top, FieldListNodeSpecifics specifics) {
			Add(new DropControlAction { ParentName = parentName, Left = (float)left, Top = (float)top, Specifics = specifics }, null);
		}
		public void DropField(string parentName, double left, double top, FieldInfo fieldInfo, FieldInfo[] cellFieldInfos) {
			Add(new DropFieldAction { ParentName = parentName, Left = (float)left, Top = (float)top, FieldInfo = fieldInfo, CellFieldInfos = cellFieldInfos }, null);
		}
	}
}
