/*
 * Declares the designer's editing surface. Each call describes one change to a named report
 * control, or to the report itself, in the terms the report service understands. As ChangeService
 * shows, the calls only record changes, and CommitChanges sends them together and raises Changed.
 */
using System;
using System.Windows.Media;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.Printing.Core;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.Xpf.ReportDesigner.Services {
	/// <summary>
	/// Turns the designer's edits into edit actions; CommitChanges sends the collected actions to the report service.
	/// </summary>
	public interface IChangeService {
		event EventHandler Changed;
		void CommitChanges();
		/// <summary>
		/// primaryName goes into the action's ControlName and names into its ControlNames; these
		/// commands act on several controls at once.
		/// </summary>
		void AlignLeft(string primaryName, string[] names);
		void AlignRight(string primaryName, string[] names);
		void AlignTop(string primaryName, string[] names);
		void AlignBottom(string primaryName, string[] names);
		void AlignHorizontalCenter(string primaryName, string[] names);
		void AlignVerticalCenter(string primaryName, string[] names);
		void AlignEqualSpacingHorizontally(string primaryName, string[] names);
		void AlignEqualSpacingVertically(string primaryName, string[] names);
		void IncreaseHorizontalSpacing(string primaryName, string[] names);
		void IncreaseVerticalSpacing(string primaryName, string[] names);
		void DecreaseHorizontalSpacing(string primaryName, string[] names);
		void DecreaseVerticalSpacing(string primaryName, string[] names);
		void RemoveHorizontalSpacing(string primaryName, string[] names);
		void RemoveVerticalSpacing(string primaryName, string[] names);
		void LayoutCenterHorizontally(string primaryName, string[] names);
		void LayoutCenterVertically(string primaryName, string[] names);
		void LayoutSameWidth(string primaryName, string[] names);
		void LayoutSameHeight(string primaryName, string[] names);
		void LayoutSameSize(string primaryName, string[] names);
		void BringToFront(string primaryName, string[] names);
		void SendToBack(string primaryName, string[] names);
		/// <summary>
		/// Colors are WPF System.Windows.Media colors, which ChangeService converts before
		/// recording them.
		/// </summary>
		void ChangeBackColor(string name, Color color);
		void ChangeForeColor(string name, Color color);
		void ChangeBorderColor(string name, Color color);
		void ChangeBorderDashStyle(string name, BorderDashStyle dashStyle);
		void ChangeBorderWidth(string name, double width);
		void ChangeBorders(string name, BorderSide borders);
		void ChangeFontFamily(string name, string fontFamilyName);
		void ChangeFontSize(string name, double fontSize);
		void ChangeFontStyle(string name, System.Drawing.FontStyle fontStyle);
		void ChangeTextAlignment(string name, TextAlignment textAlignment);
		void ChangeText(string name, string text, bool isMultiline);
		/// <summary>
		/// color is a packed 32-bit ARGB integer, which the service unpacks with Color.FromArgb.
		/// </summary>
		void ChangeLine(string name, LineDirection lineDirection, System.Drawing.Drawing2D.DashStyle lineStyle, int lineWidth, int color);
		void ChangeShape(string name, ShapeKind shapeKind, int fillColor, int angle, bool stretch, int lineWidth, int fillet, int starPointCount, int numberOfSides);
		void ChangeImage(string name, byte[] imageData);
		void ClearImage(string name);
		/// <summary>
		/// Acts on the report rather than on a control, so it takes no name; the two changes become
		/// the action's LeftChange and RightChange.
		/// </summary>
		void ChangeMargins(int leftOrTopChange, int rightOrBottomChange);
		void ChangePageSettings(XtraPageSettingsBase pageSettings);
		void AssignWatermark(XpfWatermark watermark);
		void AssignXRBinding(string name, XRBindingProxy binding);
		void Delete(string name);
		/// <summary>
		/// Move gives a new parent and a position, Shift gives an offset, and Resize gives offsets
		/// of the left and top edges plus width and height changes. All of these doubles are
		/// narrowed to float in the action.
		/// </summary>
		void Move(string name, string parentName, double left, double top);
		void Shift(string name, double xChange, double yChange);
		void Resize(string name, double deltaLeft, double deltaTop, double deltaWidth, double deltaHeight);
		/// <summary>
		/// Drops name the parent to drop into and a position, and are recorded without a control
		/// name.
		/// </summary>
		void DropControl(string parentName, double left, double top, FieldListNodeSpecifics specifics);
		void DropField(string parentName, double left, double top, FieldInfo fieldInfo, FieldInfo[] cellFieldInfos);
	}
}
