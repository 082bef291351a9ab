/*
 * Supplies the default English texts for the report designer's commands, wizard pages, property
 * editors, field list and status line, each keyed by a member of ReportDesignerStringId.
 * ReportDesignerLocalizer fills its string table through PopulateStringTable, pairing each id with
 * one text. Its static constructor registers an active localizer provider for this id type, built
 * around the object returned by CreateDefaultLocalizer. The rest of the designer is meant to read
 * texts through GetString, which asks XtraLocalizer<ReportDesignerStringId>.Active at the moment
 * of the call. The enum and the table must grow together: an id with no AddString line gets no
 * default text from this class.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.ComponentModel;
using DevExpress.Xpf.Core;
using DevExpress.Utils.Localization;
using DevExpress.Utils.Localization.Internal;
using DevExpress.Utils;

namespace DevExpress.Xpf.ReportDesigner {
    #region Enums
    #region ReportDesignerStringId
    /// <summary>
    /// Keys for the designer's localizable texts. Members have implicit values counting up from
    /// zero in declaration order, so inserting or reordering a member shifts the numeric value of
    /// each member after it. Anything that stores or compares these ids as integers would then
    /// point at different texts. Most command ids come as a _Caption and _Hint pair, while group
    /// titles, wizard labels and editor labels have a single id.
    /// </summary>
    public enum ReportDesignerStringId {
        /// <summary>
        /// In each pair, _Caption maps to a short label and _Hint to a longer explanatory sentence,
        /// as the matching texts in PopulateStringTable show.
        /// </summary>
        NewReportWizard_Caption,
        NewReportWizard_Hint,
        OpenReport_Caption,
        OpenReport_Hint,
        ShowFieldList_Caption,
        ShowFieldList_Hint,
        SaveReport_Caption,
        SaveReport_Hint,
        DiscardReportChanges_Caption,
        DiscardReportChanges_Hint,
        FontName_Caption,
        FontName_Hint,
        FontSize_Caption,
        FontSize_Hint,
        BackColor_Caption,
        BackColor_Hint,
        ForeColor_Caption,
        ForeColor_Hint,
        FontBold_Caption,
        FontBold_Hint,
        FontItalic_Caption,
        FontItalic_Hint,
        FontUnderline_Caption,
        FontUnderline_Hint,
        /// <summary>
        /// The Justify* ids cover alignment of text inside a control. The Align* ids that follow
        /// cover moving the selected controls themselves.
        /// </summary>
        JustifyLeft_Caption,
        JustifyLeft_Hint,
        JustifyCenter_Caption,
        JustifyCenter_Hint,
        JustifyRight_Caption,
        JustifyRight_Hint,
        JustifyJustify_Caption,
        JustifyJustify_Hint,
        AlignLeft_Caption,
        AlignLeft_Hint,
        /// <summary>
        /// AlignVerticalCenter's text lines up control centers vertically, while AlignMiddle's
        /// lines them up horizontally. Read each id name together with its text when wiring it to a
        /// command.
        /// </summary>
        AlignVerticalCenter_Caption,
        AlignVerticalCenter_Hint,
        AlignRight_Caption,
        AlignRight_Hint,
        AlignTop_Caption,
        AlignTop_Hint,
        AlignMiddle_Caption,
        AlignMiddle_Hint,
        AlignBottom_Caption,
        AlignBottom_Hint,
        /// <summary>
        /// The Layout* ids cover sizing, spacing, centering within a band and front-to-back order
        /// of the selected controls.
        /// </summary>
        LayoutSameWidth_Caption,
        LayoutSameWidth_Hint,
        LayoutSameHeight_Caption,
        LayoutSameHeight_Hint,
        LayoutSameSize_Caption,
        LayoutSameSize_Hint,
        LayoutEquateHorizontalSpace_Caption,
        LayoutEquateHorizontalSpace_Hint,
        LayoutIncreaseHorizontalSpace_Caption,
        LayoutIncreaseHorizontalSpace_Hint,
        LayoutRemoveHorizontalSpace_Caption,
        LayoutRemoveHorizontalSpace_Hint,
        LayoutEquateVerticalSpacing_Caption,
        LayoutEquateVerticalSpacing_Hint,
        LayoutIncreaseVerticalSpacing_Caption,
        LayoutIncreaseVerticalSpacing_Hint,
        LayoutDecreaseHorizontalSpace_Caption,
        LayoutDecreaseHorizontalSpace_Hint,
        LayoutDecreaseVerticalSpacing_Caption,
        LayoutDecreaseVerticalSpacing_Hint,
        LayoutRemoveVerticalSpacing_Caption,
        LayoutRemoveVerticalSpacing_Hint,
        LayoutCenterVertically_Caption,
        LayoutCenterVertically_Hint,
        LayoutCenterHorizontally_Caption,
        LayoutCenterHorizontally_Hint,
        LayoutBringToFront_Caption,
        LayoutBringToFront_Hint,
        LayoutSendToBack_Caption,
        LayoutSendToBack_Hint,
        /// <summary>
        /// PageDefault and the PageGroup* ids have a caption only and no hint. They title the
        /// designer page and its groups of commands.
        /// </summary>
        PageDefault_Caption,
        PageGroupReport_Caption,
        PageGroupPanels_Caption,
        PageGroupFont_Caption,
        PageGroupAlignment_Caption,
        PageGroupLayout_Caption,
        PageGroupZoom_Caption,
        PageGroupPageOptions_Caption,
        ZoomIn_Caption,
        ZoomIn_Hint,
        ZoomOut_Caption,
        ZoomOut_Hint,
        Zoom_Caption,
        Zoom_Hint,
        EditWatermark_Caption,
        EditWatermark_Hint,
        /// <summary>
        /// ImageLoadError and Error are standalone texts with no Caption/Hint suffix: a full
        /// message and a one-word heading.
        /// </summary>
        ImageLoadError,
        Error,
        /// <summary>
        /// ReportWizard_* ids label the wizard window, its pages and their controls. A page title
        /// id is usually followed by a _Description id that holds the explanatory sentence for that
        /// page.
        /// </summary>
        ReportWizard_WindowTitle,
        ReportWizard_ChooseDataConnection,
        ReportWizard_InputDatasetName,
        ReportWizard_CreateANewDataset,
        ReportWizard_CreateANewDataset_Description,
        ReportWizard_AddConnection,
        ReportWizard_ChooseReportType,
        ReportWizard_ChooseReportType_Description,
        ReportWizard_ReportTypeStandard,
        ReportWizard_ReportTypeLabel,
        ReportWizard_ChooseTableOrView,
        ReportWizard_ChooseTableOrView_Description,
        ReportWizard_AvailableItems,
        ReportWizard_ChooseColumns,
        ReportWizard_ChooseColumns_Description,
        ReportWizard_AvailableFields,
        ReportWizard_FieldsToDisplay,
        ReportWizard_AddGroupingLvl,
        ReportWizard_AddGroupingLvl_Description,
        ReportWizard_Tables,
        ReportWizard_Views,
        ReportWizard_Fields,
        ReportWizard_ChooseSummaryOptions,
        ReportWizard_ChooseSummaryOptions_Description,
        ReportWizard_Sum,
        ReportWizard_Avg,
        ReportWizard_Min,
        ReportWizard_Max,
        ReportWizard_Count,
        ReportWizard_IgnoreNull,
        ReportWizard_ReportLayout,
        ReportWizard_ReportLayout_Description,
        ReportWizard_Portrait,
        ReportWizard_Landscape,
        ReportWizard_AdjustFields,
        ReportWizard_Stepped,
        ReportWizard_Outline1,
        ReportWizard_Outline2,
        ReportWizard_AlignLeft1,
        ReportWizard_AlignLeft2,
        ReportWizard_ReportStyle,
        ReportWizard_ReportStyle_Description,
        ReportWizard_StyleBold,
        ReportWizard_StyleCasual,
        ReportWizard_StyleCompact,
        ReportWizard_StyleCorporate,
        ReportWizard_StyleFormal,
        ReportWizard_ReportComplete,
        ReportWizard_ReportComplete_Description,
        ReportWizard_ReportTitle,
        ReportWizard_WizardWelcome,
        ReportWizard_WizardWelcome_Description,
        ReportWizard_LabelInformation,
        ReportWizard_LabelInformation_Description,
        ReportWizard_LabelProducts,
        ReportWizard_ProductNumber,
        ReportWizard_Width,
        ReportWizard_Height,
        ReportWizard_PageType,
        ReportWizard_PageSize,
        ReportWizard_LabelOptions,
        ReportWizard_LabelOptions_Description,
        ReportWizard_LabelWidth,
        ReportWizard_LabelHeight,
        ReportWizard_VerticalPitch,
        ReportWizard_HorizontalPitch,
        ReportWizard_TopMargin,
        ReportWizard_SideMargin,
        /// <summary>
        /// The ids from here on serve the image, binding, shape and line editors and their field
        /// labels.
        /// </summary>
        LoadImage,
        ImageEditorCaption,
        BindingEditorCaption,
        ShapeEditorCaption,
        ShapeEditor_Type,
        ShapeEditor_FillColor,
        ShapeEditor_Angle,
        ShapeEditor_Stretch,
        ShapeEditor_LineWidth,
        ShapeEditor_Fillet,
        ShapeEditor_StarPointCount,
        ShapeEditor_NumberOfSides,
        LineEditorCaption,
        LineEditor_LineDirection,
        LineEditor_LineStyle,
        LineEditor_LineWidth,
        LineEditor_Color,
        ImageEditorLoad,
        ImageEditorClear,
        PageSetup_Caption,
        PageSetup_Hint,
        /// <summary>
        /// These two ids are error texts about a command id being null, empty or invalid.
        /// </summary>
        CommandContainer_Indexer_EmptyOrNullId,
        CommandContainer_Indexer_InvalidId,
        /// <summary>
        /// The FieldList* ids name the field list panel and the nodes shown in it.
        /// </summary>
        FieldListPanel_Caption,
        FieldList_NoneNode,
        FieldList_DummyNode,
        FieldList_ControlFieldsNode,
        FieldList_ControlLabelNode,
        FieldList_ControlCheckboxNode,
        FieldList_ControlPictureNode,
        FieldList_ControlLineNode,
        FieldList_ControlShapeNode,
        /// <summary>
        /// StatusInfoDisplayText is the only text in the table with format placeholders. Its entry
        /// in PopulateStringTable shows the four arguments it expects.
        /// </summary>
        StatusInfoDisplayText,
        /// <summary>
        /// Among the border ids, BorderDashStyle and BorderLineWidth have a hint only, and the
        /// per-side Borders* ids have a caption only.
        /// </summary>
        PageGroupBorders_Caption,
        Borders_Caption,
        Borders_Hint,
        BordersAll_Caption,
        BordersBottom_Caption,
        BordersLeft_Caption,
        BordersNone_Caption,
        BordersRight_Caption,
        BordersTop_Caption,
        BorderColor_Caption,
        BorderColor_Hint,
        BorderDashStyle_Hint,
        BorderLineWidth_Hint,
        ShowControlDesignBorder_Caption,
        ShowControlDesignBorder_Hint,
        /// <summary>
        /// Last member. A new id appended after it leaves the numeric value of every existing
        /// member unchanged.
        /// </summary>
        PageGroupDesign_Caption,
    }
    #endregion
    #endregion
    #region Localizer
    /// <summary>
    /// Default-language localizer for ReportDesignerStringId, derived from the generic DXLocalizer
    /// base. PopulateStringTable contributes the English texts, and static GetString is the lookup
    /// the designer uses for any of these ids.
    /// </summary>
    public class ReportDesignerLocalizer : DXLocalizer<ReportDesignerStringId> {
        /// <summary>
        /// Runs once, before the first instance is created or any static member of this class is
        /// used. A call to GetString therefore always comes after the provider below is registered.
        /// Code that reads XtraLocalizer&lt;ReportDesignerStringId&gt;.Active without first
        /// touching this class does not trigger it.
        /// </summary>
        static ReportDesignerLocalizer() {
            // Registers, as the active localizer provider for this id type, a
            // DefaultActiveLocalizerProvider that wraps the instance returned by
            // CreateDefaultLocalizer. That instance is created here, inside the static
            // constructor, so one instance backs the provider.
            XtraLocalizer<ReportDesignerStringId>.SetActiveLocalizerProvider(new DefaultActiveLocalizerProvider<ReportDesignerStringId>(CreateDefaultLocalizer()));
        }

        /// <summary>
        /// Overrides the base hook that fills this localizer's table, with one AddString call per
        /// id. An id left out of this method has no default text from this class, so a new enum
        /// member needs a matching line here as well.
        /// </summary>
        protected override void PopulateStringTable() {
            // Report-level commands come first: the new-report wizard, open, field list, save and
            // discard, each as its caption followed by its hint.
            AddString(ReportDesignerStringId.NewReportWizard_Caption, "New Report via Wizard...");
            AddString(ReportDesignerStringId.NewReportWizard_Hint, "Launch the report wizard to create a new report");
            AddString(ReportDesignerStringId.OpenReport_Caption, "Open...");
            AddString(ReportDesignerStringId.OpenReport_Hint, "Open a report");
            AddString(ReportDesignerStringId.ShowFieldList_Caption, "Field List");
            AddString(ReportDesignerStringId.ShowFieldList_Hint, "Show the Field List");
            AddString(ReportDesignerStringId.SaveReport_Caption, "Save Changes");
            AddString(ReportDesignerStringId.SaveReport_Hint, "Save the changes to the document");
            AddString(ReportDesignerStringId.DiscardReportChanges_Caption, "Discard Changes");
            AddString(ReportDesignerStringId.DiscardReportChanges_Hint, "Discard all changes done after the document last saving");
            // Font face, size, color and style commands. The hints for bold and underline mention
            // selected text, while the italic hint does not.
            AddString(ReportDesignerStringId.FontName_Caption, "Font");
            AddString(ReportDesignerStringId.FontName_Hint, "Change the font face");
            AddString(ReportDesignerStringId.FontSize_Caption, "Font Size");
            AddString(ReportDesignerStringId.FontSize_Hint, "Change the font size");
            AddString(ReportDesignerStringId.BackColor_Caption, "Background Color");
            AddString(ReportDesignerStringId.BackColor_Hint, "Change the background color");
            AddString(ReportDesignerStringId.ForeColor_Caption, "Foreground Color");
            AddString(ReportDesignerStringId.ForeColor_Hint, "Change the foreground color");
            AddString(ReportDesignerStringId.FontBold_Caption, "Bold");
            AddString(ReportDesignerStringId.FontBold_Hint, "Make the selected text bold");
            AddString(ReportDesignerStringId.FontItalic_Caption, "Italic");
            AddString(ReportDesignerStringId.FontItalic_Hint, "Italicize the text");
            AddString(ReportDesignerStringId.FontUnderline_Caption, "Underline");
            AddString(ReportDesignerStringId.FontUnderline_Hint, "Underline the selected text");
            // Justification of text inside a control. This is separate from the Align* entries
            // below, which move the controls themselves.
            AddString(ReportDesignerStringId.JustifyLeft_Caption, "Left-Align Text");
            AddString(ReportDesignerStringId.JustifyLeft_Hint, "Align text to the left");
            AddString(ReportDesignerStringId.JustifyCenter_Caption, "Center Text");
            AddString(ReportDesignerStringId.JustifyCenter_Hint, "Center text");
            AddString(ReportDesignerStringId.JustifyRight_Caption, "Right-Align Text");
            AddString(ReportDesignerStringId.JustifyRight_Hint, "Align text to the right");
            AddString(ReportDesignerStringId.JustifyJustify_Caption, "Justify");
            AddString(ReportDesignerStringId.JustifyJustify_Hint, "Align text to both the left and right sides, adding extra space between words as necessary");
            // Control alignment. AlignVerticalCenter's hint aligns centers vertically and
            // AlignMiddle's hint aligns them horizontally, matching the enum comment above.
            AddString(ReportDesignerStringId.AlignLeft_Caption, "Align Lefts");
            AddString(ReportDesignerStringId.AlignLeft_Hint, "Left align the selected controls");
            AddString(ReportDesignerStringId.AlignVerticalCenter_Caption, "Align Centers");
            AddString(ReportDesignerStringId.AlignVerticalCenter_Hint, "Align the centers of the selected controls vertically");
            AddString(ReportDesignerStringId.AlignRight_Caption, "Align Rights");
            AddString(ReportDesignerStringId.AlignRight_Hint, "Right align the selected controls");
            AddString(ReportDesignerStringId.AlignTop_Caption, "Align Tops");
            AddString(ReportDesignerStringId.AlignTop_Hint, "Align the tops of the selected controls");
            AddString(ReportDesignerStringId.AlignMiddle_Caption, "Align Middles");
            AddString(ReportDesignerStringId.AlignMiddle_Hint, "Align the centers of the selected controls horizontally");
            AddString(ReportDesignerStringId.AlignBottom_Caption, "Align Bottoms");
            AddString(ReportDesignerStringId.AlignBottom_Hint, "Align the bottoms of the selected controls");
            // Size and spacing commands. Each one acts on the current selection of controls, as
            // its hint states.
            AddString(ReportDesignerStringId.LayoutSameWidth_Caption, "Make Same Width");
            AddString(ReportDesignerStringId.LayoutSameWidth_Hint, "Make the selected controls have the same width");
            AddString(ReportDesignerStringId.LayoutSameHeight_Caption, "Make Same Height");
            AddString(ReportDesignerStringId.LayoutSameHeight_Hint, "Make the selected controls have the same height");
            AddString(ReportDesignerStringId.LayoutSameSize_Caption, "Make Same Size");
            AddString(ReportDesignerStringId.LayoutSameSize_Hint, "Make the selected controls have the same size");
            AddString(ReportDesignerStringId.LayoutEquateHorizontalSpace_Caption, "Make Horizontal Spacing Equal");
            AddString(ReportDesignerStringId.LayoutEquateHorizontalSpace_Hint, "Make the horizontal spacing between the selected controls equal");
            AddString(ReportDesignerStringId.LayoutIncreaseHorizontalSpace_Caption, "Increase Horizontal Spacing");
            AddString(ReportDesignerStringId.LayoutIncreaseHorizontalSpace_Hint, "Increase the horizontal spacing between the selected controls");
            AddString(ReportDesignerStringId.LayoutRemoveHorizontalSpace_Caption, "Remove Horizontal Spacing");
            AddString(ReportDesignerStringId.LayoutRemoveHorizontalSpace_Hint, "Remove the horizontal spacing between the selected controls");
            AddString(ReportDesignerStringId.LayoutEquateVerticalSpacing_Caption, "Make Vertical Spacing Equal");
            AddString(ReportDesignerStringId.LayoutEquateVerticalSpacing_Hint, "Make the vertical spacing between the selected controls equal");
            AddString(ReportDesignerStringId.LayoutIncreaseVerticalSpacing_Caption, "Increase Vertical Spacing");
            AddString(ReportDesignerStringId.LayoutIncreaseVerticalSpacing_Hint, "Increase the vertical spacing between the selected controls");
            AddString(ReportDesignerStringId.LayoutDecreaseHorizontalSpace_Caption, "Decrease Horizontal Spacing");
            AddString(ReportDesignerStringId.LayoutDecreaseHorizontalSpace_Hint, "Decrease the horizontal spacing between the selected controls");
            AddString(ReportDesignerStringId.LayoutDecreaseVerticalSpacing_Caption, "Decrease Vertical Spacing");
            AddString(ReportDesignerStringId.LayoutDecreaseVerticalSpacing_Hint, "Decrease the vertical spacing between the selected controls");
            AddString(ReportDesignerStringId.LayoutRemoveVerticalSpacing_Caption, "Remove Vertical Spacing");
            AddString(ReportDesignerStringId.LayoutRemoveVerticalSpacing_Hint, "Remove the vertical spacing between the selected controls");
            // Centering texts name a band as the area the controls are centered in. Bring to Front
            // and Send to Back change stacking order.
            AddString(ReportDesignerStringId.LayoutCenterVertically_Caption, "Center Vertically");
            AddString(ReportDesignerStringId.LayoutCenterVertically_Hint, "Vertically center the selected controls within a band");
            AddString(ReportDesignerStringId.LayoutCenterHorizontally_Caption, "Center Horizontally");
            AddString(ReportDesignerStringId.LayoutCenterHorizontally_Hint, "Horizontally center the selected controls within a band");
            AddString(ReportDesignerStringId.LayoutBringToFront_Caption, "Bring to Front");
            AddString(ReportDesignerStringId.LayoutBringToFront_Hint, "Bring the selected controls to the front");
            AddString(ReportDesignerStringId.LayoutSendToBack_Caption, "Send to Back");
            AddString(ReportDesignerStringId.LayoutSendToBack_Hint, "Move the selected controls to the back");
            // Title and group captions have no hint counterparts, so only one text is added for
            // each.
            AddString(ReportDesignerStringId.PageDefault_Caption, "Report Designer");
            AddString(ReportDesignerStringId.PageGroupReport_Caption, "Report");
            AddString(ReportDesignerStringId.PageGroupPanels_Caption, "Panels");
            AddString(ReportDesignerStringId.PageGroupFont_Caption, "Font");
            AddString(ReportDesignerStringId.PageGroupAlignment_Caption, "Alignment");
            AddString(ReportDesignerStringId.PageGroupLayout_Caption, "Layout");
            AddString(ReportDesignerStringId.PageGroupZoom_Caption, "Zoom");
            AddString(ReportDesignerStringId.PageGroupPageOptions_Caption, "Page options");
            // Zoom commands. Zoom_Caption shares the text "Zoom" with PageGroupZoom_Caption above,
            // but each can be translated separately because the ids differ.
            AddString(ReportDesignerStringId.ZoomIn_Caption, "Zoom In");
            AddString(ReportDesignerStringId.ZoomIn_Hint, "Zoom in to get a close-up view of the report");
            AddString(ReportDesignerStringId.ZoomOut_Caption, "Zoom Out");
            AddString(ReportDesignerStringId.ZoomOut_Hint, "Zoom out to see more of the report at a reduced size");
            AddString(ReportDesignerStringId.Zoom_Caption, "Zoom");
            AddString(ReportDesignerStringId.Zoom_Hint, "Change the zoom factor of the report designer");
            AddString(ReportDesignerStringId.EditWatermark_Caption, "Watermark");
            AddString(ReportDesignerStringId.EditWatermark_Hint, "Edit watermark");
            // A full error sentence followed by the short word "Error" under its own id.
            AddString(ReportDesignerStringId.ImageLoadError, "An error occurred while loading an image");
            AddString(ReportDesignerStringId.Error, "Error");
            // Wizard texts begin here. ReportWizard_ChooseDataConnection and
            // ReportWizard_AvailableItems both map to "Available items".
            AddString(ReportDesignerStringId.ReportWizard_WindowTitle, "Report Wizard");
            AddString(ReportDesignerStringId.ReportWizard_ChooseDataConnection, "Available items");
            AddString(ReportDesignerStringId.ReportWizard_InputDatasetName, "Input dataset name");
            AddString(ReportDesignerStringId.ReportWizard_CreateANewDataset, "Choose a Datasource");
            AddString(ReportDesignerStringId.ReportWizard_CreateANewDataset_Description, "Select a datasource to use in your report.");
            AddString(ReportDesignerStringId.ReportWizard_AddConnection, "Add connection...");
            AddString(ReportDesignerStringId.ReportWizard_ChooseReportType, "Choose a Report Type");
            AddString(ReportDesignerStringId.ReportWizard_ChooseReportType_Description, "Select the report type you wish to create.");
            AddString(ReportDesignerStringId.ReportWizard_ReportTypeStandard, "Standard report");
            AddString(ReportDesignerStringId.ReportWizard_ReportTypeLabel, "Label report");
            AddString(ReportDesignerStringId.ReportWizard_ChooseTableOrView, "Choose a Table or View");
            // Descriptions are full sentences ending in a period, while page titles are short
            // headings without one.
            AddString(ReportDesignerStringId.ReportWizard_ChooseTableOrView_Description, "The table or view you choose determines which columns will be available in your report.");
            AddString(ReportDesignerStringId.ReportWizard_AvailableItems, "Available items");
            AddString(ReportDesignerStringId.ReportWizard_ChooseColumns, "Choose Columns to Display in Your Report");
            AddString(ReportDesignerStringId.ReportWizard_ChooseColumns_Description, "Select the columns you want to display within your report.");
            AddString(ReportDesignerStringId.ReportWizard_AvailableFields, "Available fields");
            AddString(ReportDesignerStringId.ReportWizard_FieldsToDisplay, "Fields to display in a report");
            AddString(ReportDesignerStringId.ReportWizard_AddGroupingLvl, "Create Groups");
            AddString(ReportDesignerStringId.ReportWizard_AddGroupingLvl_Description, "Create multiple groups, each with a single field value, or define several fields in the same group.");
            AddString(ReportDesignerStringId.ReportWizard_Tables, "Tables");
            AddString(ReportDesignerStringId.ReportWizard_Views, "Views");
            AddString(ReportDesignerStringId.ReportWizard_Fields, "Fields");
            AddString(ReportDesignerStringId.ReportWizard_ChooseSummaryOptions, "Choose summary options");
            AddString(ReportDesignerStringId.ReportWizard_ChooseSummaryOptions_Description, "What summary functions would you like to calculate?");
            // Summary function names are kept as short labels, such as "Avg", next to the "Ignore
            // null values" option.
            AddString(ReportDesignerStringId.ReportWizard_Sum, "Sum");
            AddString(ReportDesignerStringId.ReportWizard_Avg, "Avg");
            AddString(ReportDesignerStringId.ReportWizard_Min, "Min");
            AddString(ReportDesignerStringId.ReportWizard_Max, "Max");
            AddString(ReportDesignerStringId.ReportWizard_Count, "Count");
            AddString(ReportDesignerStringId.ReportWizard_IgnoreNull, "Ignore null values");
            AddString(ReportDesignerStringId.ReportWizard_ReportLayout, "Choose a Report Layout");
            AddString(ReportDesignerStringId.ReportWizard_ReportLayout_Description, "The report layout specifies the manner in which selected data fields are arranged on individual pages.");
            // Page orientation, the fit-to-page option and the names of the layout choices offered
            // on the layout page.
            AddString(ReportDesignerStringId.ReportWizard_Portrait, "Portrait");
            AddString(ReportDesignerStringId.ReportWizard_Landscape, "Landscape");
            AddString(ReportDesignerStringId.ReportWizard_AdjustFields, "Adjust the field width so all fields fit onto a page");
            AddString(ReportDesignerStringId.ReportWizard_Stepped, "Stepped");
            AddString(ReportDesignerStringId.ReportWizard_Outline1, "Outline 1");
            AddString(ReportDesignerStringId.ReportWizard_Outline2, "Outline 2");
            AddString(ReportDesignerStringId.ReportWizard_AlignLeft1, "Align Left 1");
            AddString(ReportDesignerStringId.ReportWizard_AlignLeft2, "Align Left 2");
            AddString(ReportDesignerStringId.ReportWizard_ReportStyle, "Choose a Report Style");
            AddString(ReportDesignerStringId.ReportWizard_ReportStyle_Description, "The report style specifies the appearance of your report.");
            // Style names for the report style page. ReportWizard_StyleBold's text is "Bold", the
            // same as FontBold_Caption, but it sits under a separate id.
            AddString(ReportDesignerStringId.ReportWizard_StyleBold, "Bold");
            AddString(ReportDesignerStringId.ReportWizard_StyleCasual, "Casual");
            AddString(ReportDesignerStringId.ReportWizard_StyleCompact, "Compact");
            AddString(ReportDesignerStringId.ReportWizard_StyleCorporate, "Corporate");
            AddString(ReportDesignerStringId.ReportWizard_StyleFormal, "Formal");
            AddString(ReportDesignerStringId.ReportWizard_ReportComplete, "The Report is Complete");
            AddString(ReportDesignerStringId.ReportWizard_ReportComplete_Description, "We have all the information needed to process the report.");
            // This text contains a typographic apostrophe rather than the ASCII one. The file's
            // encoding must preserve that character, and a search for the ASCII spelling will not
            // find this entry.
            AddString(ReportDesignerStringId.ReportWizard_ReportTitle, "Specify the report’s title");
            AddString(ReportDesignerStringId.ReportWizard_WizardWelcome, "Welcome to the Report Wizard");
            AddString(ReportDesignerStringId.ReportWizard_WizardWelcome_Description, "This wizard helps you automatically create a report based upon the options you select.");
            AddString(ReportDesignerStringId.ReportWizard_LabelInformation, "Label information");
            AddString(ReportDesignerStringId.ReportWizard_LabelInformation_Description, "Select one of the predefined labels by specifying the Product and its ID");
            AddString(ReportDesignerStringId.ReportWizard_LabelProducts, "Label products");
            AddString(ReportDesignerStringId.ReportWizard_ProductNumber, "Product number");
            // These labels end in a colon and a space, so a value appended directly reads cleanly.
            // For example, "Width: " plus "2.5" gives "Width: 2.5".
            AddString(ReportDesignerStringId.ReportWizard_Width, "Width: ");
            AddString(ReportDesignerStringId.ReportWizard_Height, "Height: ");
            AddString(ReportDesignerStringId.ReportWizard_PageType, "Page type: ");
            AddString(ReportDesignerStringId.ReportWizard_PageSize, "Page Size: ");
            AddString(ReportDesignerStringId.ReportWizard_LabelOptions, "Customize the Label's Options");
            AddString(ReportDesignerStringId.ReportWizard_LabelOptions_Description, "You can adjust the label's parameters here if required.");
            // Label option texts end in a colon with no trailing space, unlike the Width/Height
            // entries above. Any gap before a value has to come from the surrounding layout.
            AddString(ReportDesignerStringId.ReportWizard_LabelWidth, "Label Width:");
            AddString(ReportDesignerStringId.ReportWizard_LabelHeight, "Label Height:");
            AddString(ReportDesignerStringId.ReportWizard_VerticalPitch, "Vertical Pitch:");
            AddString(ReportDesignerStringId.ReportWizard_HorizontalPitch, "Horizontal Pitch:");
            AddString(ReportDesignerStringId.ReportWizard_TopMargin, "Top Margin:");
            AddString(ReportDesignerStringId.ReportWizard_SideMargin, "Side Margin:");
            // Editor captions follow. ImageEditorLoad and ImageEditorClear near the end of this
            // block are the image editor's two action texts.
            AddString(ReportDesignerStringId.LoadImage, "Load Image");
            AddString(ReportDesignerStringId.ImageEditorCaption, "Image");
            AddString(ReportDesignerStringId.BindingEditorCaption, "Binding");
            AddString(ReportDesignerStringId.ShapeEditorCaption, "Shape");
            // Shape editor field labels end in a colon and a space, like the wizard's Width/Height
            // labels.
            AddString(ReportDesignerStringId.ShapeEditor_Type, "Shape: ");
            AddString(ReportDesignerStringId.ShapeEditor_FillColor, "Fill color: ");
            AddString(ReportDesignerStringId.ShapeEditor_Angle, "Angle: ");
            AddString(ReportDesignerStringId.ShapeEditor_Stretch, "Stretch: ");
            AddString(ReportDesignerStringId.ShapeEditor_LineWidth, "Line width: ");
            AddString(ReportDesignerStringId.ShapeEditor_Fillet, "Fillet: ");
            AddString(ReportDesignerStringId.ShapeEditor_StarPointCount, "The number of star points: ");
            AddString(ReportDesignerStringId.ShapeEditor_NumberOfSides, "The number of sides: ");
            AddString(ReportDesignerStringId.LineEditorCaption, "Line");
            AddString(ReportDesignerStringId.LineEditor_LineDirection, "Line direction: ");
            AddString(ReportDesignerStringId.LineEditor_LineStyle, "Line style: ");
            // LineEditor_LineWidth and ShapeEditor_LineWidth carry the same text under separate
            // ids, so each editor's label can be translated on its own.
            AddString(ReportDesignerStringId.LineEditor_LineWidth, "Line width: ");
            AddString(ReportDesignerStringId.LineEditor_Color, "Foreground color: ");
            AddString(ReportDesignerStringId.ImageEditorLoad, "Load");
            AddString(ReportDesignerStringId.ImageEditorClear, "Clear");
            AddString(ReportDesignerStringId.PageSetup_Caption, "Page Setup");
            AddString(ReportDesignerStringId.PageSetup_Hint, "Show the Page Setup dialog");
            // These two error texts contain no placeholder, so the offending id cannot be inserted
            // into the message through formatting.
            AddString(ReportDesignerStringId.CommandContainer_Indexer_EmptyOrNullId, "The command's id is null or empty");
            AddString(ReportDesignerStringId.CommandContainer_Indexer_InvalidId, "The command's id is invalid");
            AddString(ReportDesignerStringId.FieldListPanel_Caption, "Field List");
            AddString(ReportDesignerStringId.FieldList_NoneNode, "None");
            // The dummy node's text is just "...", while the None node reads "None".
            AddString(ReportDesignerStringId.FieldList_DummyNode, "...");
            // "Control Fields" and the following node texts name the control kinds listed in the
            // field list: label, check box, picture box, line and shape.
            AddString(ReportDesignerStringId.FieldList_ControlFieldsNode, "Control Fields");
            AddString(ReportDesignerStringId.FieldList_ControlLabelNode, "Label");
            AddString(ReportDesignerStringId.FieldList_ControlCheckboxNode, "Check Box");
            AddString(ReportDesignerStringId.FieldList_ControlPictureNode, "Picture Box");
            AddString(ReportDesignerStringId.FieldList_ControlLineNode, "Line");
            AddString(ReportDesignerStringId.FieldList_ControlShapeNode, "Shape");
            // Format string with four placeholders, in order x, y, width, height. For example,
            // formatting it with 10, 20, 100 and 50 gives "x=10 y=20   100 pixels x 50 pixels",
            // with three spaces before the size. Passing it to string.Format with fewer than four
            // arguments throws a FormatException.
            AddString(ReportDesignerStringId.StatusInfoDisplayText, "x={0} y={1}   {2} pixels x {3} pixels");
            // PageGroupBorders_Caption and Borders_Caption both read "Borders" but stay separate
            // ids, one for the group title and one for the command.
            AddString(ReportDesignerStringId.PageGroupBorders_Caption, "Borders");
            AddString(ReportDesignerStringId.Borders_Caption, "Borders");
            AddString(ReportDesignerStringId.Borders_Hint, "Edit border settings of an element");
            // Per-side choices from the borders command, plus "No Border". They have captions
            // only.
            AddString(ReportDesignerStringId.BordersAll_Caption, "All Borders");
            AddString(ReportDesignerStringId.BordersBottom_Caption, "Bottom Border");
            AddString(ReportDesignerStringId.BordersLeft_Caption, "Left Border");
            AddString(ReportDesignerStringId.BordersNone_Caption, "No Border");
            AddString(ReportDesignerStringId.BordersRight_Caption, "Right Border");
            AddString(ReportDesignerStringId.BordersTop_Caption, "Top Border");
            // BorderColor has both a caption and a hint. The dash style and line width entries
            // after it supply hints only.
            AddString(ReportDesignerStringId.BorderColor_Caption, "Color");
            AddString(ReportDesignerStringId.BorderColor_Hint, "Specify the color of an element's border");
            AddString(ReportDesignerStringId.BorderDashStyle_Hint, "Specify the dash style for an element's border");
            AddString(ReportDesignerStringId.BorderLineWidth_Hint, "Specify the width of an element's border");
            // Design border toggle texts, followed by the Design group caption that closes the
            // table.
            AddString(ReportDesignerStringId.ShowControlDesignBorder_Caption, "Design Borders");
            AddString(ReportDesignerStringId.ShowControlDesignBorder_Hint, "Show control Design Borders");
            AddString(ReportDesignerStringId.PageGroupDesign_Caption, "Design");
        }

        /// <summary>
        /// Factory for the default localizer. Each call returns a new ReportDesignerResXLocalizer
        /// rather than a shared instance, so calling it again does not affect the one already
        /// registered by the static constructor.
        /// </summary>
        public static XtraLocalizer<ReportDesignerStringId> CreateDefaultLocalizer() {
            return new ReportDesignerResXLocalizer();
        }
        /// <summary>
        /// Reads XtraLocalizer&lt;ReportDesignerStringId&gt;.Active on every call and asks it for
        /// the id, rather than using this class's own table directly. The text therefore comes from
        /// whichever localizer is active at that moment. For example,
        /// GetString(ReportDesignerStringId.Zoom_Caption) gives "Zoom" only if the active localizer
        /// supplies that entry.
        /// </summary>
        public static string GetString(ReportDesignerStringId id) {
            // Because GetString is a static member of this class, the first call runs the static
            // constructor before this line. Active has then been set up by this class's provider,
            // unless other code replaced it afterwards.
            return XtraLocalizer<ReportDesignerStringId>.Active.GetLocalizedString(id);
        }

        #region ForTesting
        /// <summary>
        /// Override of the base CreateResXLocalizer. It builds the same type as
        /// CreateDefaultLocalizer, a new instance per call, so both paths end with the same
        /// localizer class.
        /// </summary>
        public override XtraLocalizer<ReportDesignerStringId> CreateResXLocalizer() {
            return new ReportDesignerResXLocalizer();
        }
        #endregion
    }
    #endregion
}
