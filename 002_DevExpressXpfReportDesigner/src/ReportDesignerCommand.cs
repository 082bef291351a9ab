/*
 * Lists the designer's commands: alignment, color and font, borders, z-order and document actions,
 * layout spacing and sizing, moving and resizing steps, and text alignment.
 */
namespace DevExpress.Xpf.ReportDesigner {
	/// <summary>
	/// The commands of the designer, each exposed by ReportDesignerCommandContainer.GetCommand.
	/// </summary>
	public enum ReportDesignerCommand {
		/// <summary>
		/// No member has an explicit value, so inserting a name shifts the integer value of every
		/// later member.
		/// </summary>
		AlignBottom, AlignHorizontalCenter, AlignLeft, AlignRight, AlignTop, AlignVerticalCenter,
		BackColor, ForeColor, FontFamilyName, FontSize, FontBold, FontItalic, FontUnderline,
		BordersAll, BordersBottom, BordersLeft, BordersNone, BordersRight, BordersTop,
		BringToFront, SendToBack, Delete, DiscardChanges, Save, EditWatermark, PageSetup, LaunchWizard, SelectParent,
		LayoutCenterHorizontally, LayoutCenterVertically,
		LayoutDecreaseHorizontalSpacing, LayoutDecreaseVerticalSpacing, LayoutEqualSpacingHorizontally, LayoutEqualSpacingVertically,
		LayoutIncreaseHorizontalSpacing, LayoutIncreaseVerticalSpacing, LayoutRemoveHorizontalSpacing, LayoutRemoveVerticalSpacing,
		LayoutSameHeight, LayoutSameSize, LayoutSameWidth,
		MoveDown, MoveLeft, MoveRight, MoveUp, SizeDown, SizeLeft, SizeRight, SizeUp,
		TextAlignCenter, TextAlignJustify, TextAlignLeft, TextAlignRight
	}
}
