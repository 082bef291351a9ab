/*
 * Configures the dialog's wood, processing, addon and track-aux tabs: each tab holds a grid with
 * multi-row checkbox selection and add, delete, copy and paste buttons, arranged by layout groups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CydeTo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Canvas;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Drawing.Drawing2D;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Controls;

namespace DesignCenter.ProfileTools
{
    public partial class ProfileImageEditorDlg : DevExpress.XtraEditors.XtraForm, ICanvasOwner
    {
        /// <summary>
        /// Sets properties and attaches click handlers on controls it never creates, so every
        /// referenced field must already be instantiated before this runs.
        /// </summary>
        void InitializeComponentPart6()
        {
            // 
            // gridColumn18
            // 
            this.gridColumn18.FieldName = "calc_formula";
            this.gridColumn18.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.ToolTip = "可以使用的引用变量：内空，主料";
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 5;
            this.gridColumn18.Width = 118;
            // 
            // gridColumn20
            // 
            this.gridColumn20.Caption = "有效条件";
            this.gridColumn20.FieldName = "enable_condition";
            this.gridColumn20.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.Visible = true;
            this.gridColumn20.VisibleIndex = 6;
            this.gridColumn20.Width = 288;
            // 
            // gridColumn185
            // 
            this.gridColumn185.Caption = "木料材质";
            this.gridColumn185.FieldName = "woodmaterial";
            this.gridColumn185.Name = "gridColumn185";
            this.gridColumn185.Visible = true;
            this.gridColumn185.VisibleIndex = 7;
            this.gridColumn185.Width = 103;
            // 
            // gridColumn40
            // 
            this.gridColumn40.Caption = "更多";
            this.gridColumn40.ColumnEdit = this.rlhle_woodMore;
            this.gridColumn40.FieldName = "more";
            this.gridColumn40.Name = "gridColumn40";
            this.gridColumn40.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumn40.Visible = true;
            this.gridColumn40.VisibleIndex = 8;
            this.gridColumn40.Width = 113;
            // 
            // rlhle_woodMore
            // 
            this.rlhle_woodMore.AutoHeight = false;
            this.rlhle_woodMore.Name = "rlhle_woodMore";
            this.rlhle_woodMore.Click += new System.EventHandler(this.rihle_woodMore_Click);
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "参与优化";
            this.gridColumn8.ColumnEdit = this.repositoryItemCheckEdit3;
            this.gridColumn8.FieldName = "optimizerable";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 9;
            this.gridColumn8.Width = 168;
            // 
            // repositoryItemCheckEdit3
            // 
            this.repositoryItemCheckEdit3.AutoHeight = false;
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.layoutControlItem8,
            this.emptySpaceItem4,
            this.layoutControlItem37,
            this.layoutControlItem38});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "Root";
            this.layoutControlGroup3.Size = new System.Drawing.Size(1197, 531);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.gcWood;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(1177, 485);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.sbWoodAdd;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 485);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.sbWoodDel;
            this.layoutControlItem8.Location = new System.Drawing.Point(100, 485);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(442, 485);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(735, 26);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem37
            // 
            this.layoutControlItem37.Control = this.btnWoodPaste;
            this.layoutControlItem37.Location = new System.Drawing.Point(321, 485);
            this.layoutControlItem37.Name = "layoutControlItem37";
            this.layoutControlItem37.Size = new System.Drawing.Size(121, 26);
            this.layoutControlItem37.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem37.TextVisible = false;
            // 
            // layoutControlItem38
            // 
            this.layoutControlItem38.Control = this.btnWoodCopy;
            this.layoutControlItem38.Location = new System.Drawing.Point(200, 485);
            this.layoutControlItem38.Name = "layoutControlItem38";
            this.layoutControlItem38.Size = new System.Drawing.Size(121, 26);
            this.layoutControlItem38.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem38.TextVisible = false;

            
            // 
            // pageProcessing
            // 
            this.pageProcessing.Controls.Add(this.layoutControl4);
            this.pageProcessing.Name = "pageProcessing";
            this.pageProcessing.Size = new System.Drawing.Size(1197, 531);
            this.pageProcessing.Text = "加工工艺";
            // 
            // layoutControl4
            // 
            this.layoutControl4.Controls.Add(this.btnProcessPaste);
            this.layoutControl4.Controls.Add(this.btnProcessCopy);
            this.layoutControl4.Controls.Add(this.sbDeleteProfileProcessing);
            this.layoutControl4.Controls.Add(this.subAddProfileProcessing);
            this.layoutControl4.Controls.Add(this.gcProcessing);
            this.layoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl4.Location = new System.Drawing.Point(0, 0);
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(532, 76, 1109, 418);
            this.layoutControl4.Root = this.layoutControlGroup4;
            this.layoutControl4.Size = new System.Drawing.Size(1197, 531);
            this.layoutControl4.TabIndex = 7;
            this.layoutControl4.Text = "layoutControl4";
            // 
            // btnProcessPaste
            // 
            this.btnProcessPaste.Location = new System.Drawing.Point(333, 497);
            this.btnProcessPaste.Name = "btnProcessPaste";
            this.btnProcessPaste.Size = new System.Drawing.Size(117, 22);
            this.btnProcessPaste.StyleController = this.layoutControl4;
            this.btnProcessPaste.TabIndex = 13;
            this.btnProcessPaste.Text = "粘贴";
            this.btnProcessPaste.Click += new System.EventHandler(this.btnProcessPaste_Click);
            // 
            // btnProcessCopy
            // 
            this.btnProcessCopy.Location = new System.Drawing.Point(212, 497);
            this.btnProcessCopy.Name = "btnProcessCopy";
            this.btnProcessCopy.Size = new System.Drawing.Size(117, 22);
            this.btnProcessCopy.StyleController = this.layoutControl4;
            this.btnProcessCopy.TabIndex = 12;
            this.btnProcessCopy.Text = "复制";
            this.btnProcessCopy.Click += new System.EventHandler(this.btnProcessCopy_Click);
            // 
            // sbDeleteProfileProcessing
            // 
            this.sbDeleteProfileProcessing.Location = new System.Drawing.Point(112, 497);
            this.sbDeleteProfileProcessing.Name = "sbDeleteProfileProcessing";
            this.sbDeleteProfileProcessing.Size = new System.Drawing.Size(96, 22);
            this.sbDeleteProfileProcessing.StyleController = this.layoutControl4;
            this.sbDeleteProfileProcessing.TabIndex = 7;
            this.sbDeleteProfileProcessing.Text = "删除";
            this.sbDeleteProfileProcessing.Click += new System.EventHandler(this.sbDeleteProfileProcessing_Click);
            // 
            // subAddProfileProcessing
            // 
            this.subAddProfileProcessing.Location = new System.Drawing.Point(12, 497);
            this.subAddProfileProcessing.Name = "subAddProfileProcessing";
            this.subAddProfileProcessing.Size = new System.Drawing.Size(96, 22);
            this.subAddProfileProcessing.StyleController = this.layoutControl4;
            this.subAddProfileProcessing.TabIndex = 6;
            this.subAddProfileProcessing.Text = "添加";
            this.subAddProfileProcessing.Click += new System.EventHandler(this.subAddProfileProcessing_Click);
            // 
            // gcProcessing
            // 
            this.gcProcessing.Location = new System.Drawing.Point(12, 12);
            this.gcProcessing.MainView = this.gvProcessing;
            this.gcProcessing.MenuManager = this.barManager1;
            this.gcProcessing.Name = "gcProcessing";
            this.gcProcessing.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ccbPosition});
            this.gcProcessing.Size = new System.Drawing.Size(1173, 481);
            this.gcProcessing.TabIndex = 5;
            this.gcProcessing.ToolTipController = this.toolTipController1;
            this.gcProcessing.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvProcessing});
            // 
            // gvProcessing
            // 
            this.gvProcessing.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.gvProcessing.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvProcessing.AppearancePrint.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gvProcessing.AppearancePrint.HeaderPanel.Options.UseFont = true;
            this.gvProcessing.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn24,
            this.gridColumn25,
            this.gridColumn31});
            this.gvProcessing.GridControl = this.gcProcessing;
            this.gvProcessing.Name = "gvProcessing";
            this.gvProcessing.OptionsCustomization.AllowFilter = false;
            this.gvProcessing.OptionsCustomization.AllowSort = false;
            this.gvProcessing.OptionsSelection.MultiSelect = true;
            this.gvProcessing.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvProcessing.OptionsView.EnableAppearanceEvenRow = true;
            this.gvProcessing.OptionsView.ShowDetailButtons = false;
            this.gvProcessing.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn24
            // 
            this.gridColumn24.Caption = "名称";
            this.gridColumn24.FieldName = "name";
            this.gridColumn24.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn24.Name = "gridColumn24";
            this.gridColumn24.Visible = true;
            this.gridColumn24.VisibleIndex = 1;
            this.gridColumn24.Width = 300;
            // 
            // gridColumn25
            // 
            this.gridColumn25.Caption = "位置";
            this.gridColumn25.ColumnEdit = this.ccbPosition;
            this.gridColumn25.FieldName = "position";
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.Visible = true;
            this.gridColumn25.VisibleIndex = 2;
            this.gridColumn25.Width = 170;
            // 
            // ccbPosition
            // 
            this.ccbPosition.AutoHeight = false;
            this.ccbPosition.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ccbPosition.Name = "ccbPosition";
            this.ccbPosition.SelectAllItemCaption = "(全选)";
            // 
            // gridColumn31
            // 
            this.gridColumn31.Caption = "有效条件";
            this.gridColumn31.FieldName = "enable_condition";
            this.gridColumn31.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn31.Name = "gridColumn31";
            this.gridColumn31.Visible = true;
            this.gridColumn31.VisibleIndex = 3;
            this.gridColumn31.Width = 514;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem19,
            this.layoutControlItem28,
            this.layoutControlItem29,
            this.emptySpaceItem5,
            this.layoutControlItem35,
            this.layoutControlItem36});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "Root";
            this.layoutControlGroup4.Size = new System.Drawing.Size(1197, 531);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.gcProcessing;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem19.Name = "layoutControlItem3";
            this.layoutControlItem19.Size = new System.Drawing.Size(1177, 485);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.subAddProfileProcessing;
            this.layoutControlItem28.Location = new System.Drawing.Point(0, 485);
            this.layoutControlItem28.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem28.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem28.Name = "layoutControlItem5";
            this.layoutControlItem28.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem28.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem28.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem28.TextVisible = false;
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.sbDeleteProfileProcessing;
            this.layoutControlItem29.Location = new System.Drawing.Point(100, 485);
            this.layoutControlItem29.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem29.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem29.Name = "layoutControlItem8";
            this.layoutControlItem29.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem29.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem29.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem29.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(442, 485);
            this.emptySpaceItem5.Name = "emptySpaceItem4";
            this.emptySpaceItem5.Size = new System.Drawing.Size(735, 26);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem35
            // 
            this.layoutControlItem35.Control = this.btnProcessPaste;
            this.layoutControlItem35.Location = new System.Drawing.Point(321, 485);
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem35.Size = new System.Drawing.Size(121, 26);
            this.layoutControlItem35.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem35.TextVisible = false;
            // 
            // layoutControlItem36
            // 
            this.layoutControlItem36.Control = this.btnProcessCopy;
            this.layoutControlItem36.Location = new System.Drawing.Point(200, 485);
            this.layoutControlItem36.Name = "layoutControlItem36";
            this.layoutControlItem36.Size = new System.Drawing.Size(121, 26);
            this.layoutControlItem36.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem36.TextVisible = false;

            
            // 
            // pageAddon
            // 
            this.pageAddon.Controls.Add(this.layoutControl8);
            this.pageAddon.Name = "pageAddon";
            this.pageAddon.Size = new System.Drawing.Size(1197, 531);
            this.pageAddon.Text = "辅件";
            // 
            // layoutControl8
            // 
            this.layoutControl8.Controls.Add(this.btnAddonPaste);
            this.layoutControl8.Controls.Add(this.btnAddonCopy);
            this.layoutControl8.Controls.Add(this.btnDeleteAddOn);
            this.layoutControl8.Controls.Add(this.btnAddAddon);
            this.layoutControl8.Controls.Add(this.gcAddons);
            this.layoutControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl8.Location = new System.Drawing.Point(0, 0);
            this.layoutControl8.Name = "layoutControl8";
            this.layoutControl8.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(340, 180, 551, 350);
            this.layoutControl8.Root = this.layoutControlGroup8;
            this.layoutControl8.Size = new System.Drawing.Size(1197, 531);
            this.layoutControl8.TabIndex = 8;
            this.layoutControl8.Text = "layoutControl8";
            // 
            // btnAddonPaste
            // 
            this.btnAddonPaste.Location = new System.Drawing.Point(333, 497);
            this.btnAddonPaste.Name = "btnAddonPaste";
            this.btnAddonPaste.Size = new System.Drawing.Size(117, 22);
            this.btnAddonPaste.StyleController = this.layoutControl8;
            this.btnAddonPaste.TabIndex = 11;
            this.btnAddonPaste.Text = "粘贴";
            this.btnAddonPaste.Click += new System.EventHandler(this.btnAddonPaste_Click);
            // 
            // btnAddonCopy
            // 
            this.btnAddonCopy.Location = new System.Drawing.Point(212, 497);
            this.btnAddonCopy.Name = "btnAddonCopy";
            this.btnAddonCopy.Size = new System.Drawing.Size(117, 22);
            this.btnAddonCopy.StyleController = this.layoutControl8;
            this.btnAddonCopy.TabIndex = 10;
            this.btnAddonCopy.Text = "复制";
            this.btnAddonCopy.Click += new System.EventHandler(this.btnAddonCopy_Click);
            // 
            // btnDeleteAddOn
            // 
            this.btnDeleteAddOn.Location = new System.Drawing.Point(112, 497);
            this.btnDeleteAddOn.Name = "btnDeleteAddOn";
            this.btnDeleteAddOn.Size = new System.Drawing.Size(96, 22);
            this.btnDeleteAddOn.StyleController = this.layoutControl8;
            this.btnDeleteAddOn.TabIndex = 7;
            this.btnDeleteAddOn.Text = "删除";
            this.btnDeleteAddOn.Click += new System.EventHandler(this.btnDeleteAddOn_Click);
            // 
            // btnAddAddon
            // 
            this.btnAddAddon.Location = new System.Drawing.Point(12, 497);
            this.btnAddAddon.Name = "btnAddAddon";
            this.btnAddAddon.Size = new System.Drawing.Size(96, 22);
            this.btnAddAddon.StyleController = this.layoutControl8;
            this.btnAddAddon.TabIndex = 6;
            this.btnAddAddon.Text = "添加";
            this.btnAddAddon.Click += new System.EventHandler(this.btnAddAddOn_Click);
            // 
            // gcAddons
            // 
            this.gcAddons.Location = new System.Drawing.Point(12, 12);
            this.gcAddons.MainView = this.gvAddons;
            this.gcAddons.MenuManager = this.barManager1;
            this.gcAddons.Name = "gcAddons";
            this.gcAddons.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox2,
            this.repositoryItemCheckedComboBoxEdit1,
            this.repositoryItemCheckEdit1,
            this.addonrepoitem,
            this.ccbPositionForAddon,
            this.repositoryItemCheckEdit4,
            this.repositoryItemCheckEdit5});
            this.gcAddons.Size = new System.Drawing.Size(1173, 481);
            this.gcAddons.TabIndex = 5;
            this.gcAddons.ToolTipController = this.toolTipController1;
            this.gcAddons.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAddons});
            // 
            // gvAddons
            // 
            this.gvAddons.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.gvAddons.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvAddons.AppearancePrint.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gvAddons.AppearancePrint.HeaderPanel.Options.UseFont = true;
            this.gvAddons.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gColumnAddonName,
            this.gColumnAddonCode,
            this.gColumnAddonSpec,
            this.gcAddonColor,
            this.gridColumn30,
            this.gridColumn29,
            this.gcAddonCost,
            this.gridColumn34,
            this.gridColumn39,
            this.gridColumn35,
            this.gridColumn28,
            this.gridColumn9});
            this.gvAddons.GridControl = this.gcAddons;
            this.gvAddons.Name = "gvAddons";
            this.gvAddons.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.gvAddons.OptionsSelection.MultiSelect = true;
            this.gvAddons.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvAddons.OptionsView.EnableAppearanceEvenRow = true;
            this.gvAddons.OptionsView.ShowDetailButtons = false;
            this.gvAddons.OptionsView.ShowGroupPanel = false;
            // 
            // gColumnAddonName
            // 
            this.gColumnAddonName.Caption = "名称";
            this.gColumnAddonName.ColumnEdit = this.addonrepoitem;
            this.gColumnAddonName.FieldName = "Name";
            this.gColumnAddonName.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gColumnAddonName.Name = "gColumnAddonName";
            this.gColumnAddonName.Visible = true;
            this.gColumnAddonName.VisibleIndex = 1;
            this.gColumnAddonName.Width = 100;
            // 
            // addonrepoitem
            // 
            this.addonrepoitem.AutoHeight = false;
            this.addonrepoitem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.addonrepoitem.DisplayMember = "name";
            this.addonrepoitem.Name = "addonrepoitem";
            this.addonrepoitem.NullText = "[请选择]";
            this.addonrepoitem.View = this.addon_view;
            // 
            // addon_view
            // 
            this.addon_view.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn32,
            this.gridColumn38,
            this.gridColumn80,
            this.gridColumn82,
            this.gridColumn81,
            this.gridColumn186});
            this.addon_view.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.addon_view.Name = "addon_view";
            this.addon_view.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.addon_view.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn32
            // 
            this.gridColumn32.Caption = "名称";
            this.gridColumn32.FieldName = "name";
            this.gridColumn32.Name = "gridColumn32";
            this.gridColumn32.Visible = true;
            this.gridColumn32.VisibleIndex = 0;
            // 
            // gridColumn38
            // 
            this.gridColumn38.Caption = "编码";
            this.gridColumn38.FieldName = "code";
            this.gridColumn38.Name = "gridColumn38";
            this.gridColumn38.Visible = true;
            this.gridColumn38.VisibleIndex = 1;
            // 
            // gridColumn80
            // 
            this.gridColumn80.Caption = "规格";
            this.gridColumn80.FieldName = "spec";
            this.gridColumn80.Name = "gridColumn80";
            this.gridColumn80.Visible = true;
            this.gridColumn80.VisibleIndex = 2;
            // 
            // gridColumn82
            // 
            this.gridColumn82.Caption = "颜色";
            this.gridColumn82.FieldName = "color";
            this.gridColumn82.Name = "gridColumn82";
            this.gridColumn82.Visible = true;
            this.gridColumn82.VisibleIndex = 4;
            // 
            // gridColumn81
            // 
            this.gridColumn81.Caption = "单位";
            this.gridColumn81.FieldName = "unit";
            this.gridColumn81.Name = "gridColumn81";
            this.gridColumn81.Visible = true;
            this.gridColumn81.VisibleIndex = 3;
            // 
            // gridColumn186
            // 
            this.gridColumn186.Caption = "类型";
            this.gridColumn186.FieldName = "type";
            this.gridColumn186.Name = "gridColumn186";
            this.gridColumn186.Visible = true;
            this.gridColumn186.VisibleIndex = 5;
            // 
            // gColumnAddonCode
            // 
            this.gColumnAddonCode.Caption = "代号";
            this.gColumnAddonCode.FieldName = "Code";
            this.gColumnAddonCode.Name = "gColumnAddonCode";
            this.gColumnAddonCode.Visible = true;
            this.gColumnAddonCode.VisibleIndex = 2;
            this.gColumnAddonCode.Width = 112;
            // 
            // gColumnAddonSpec
            // 
            this.gColumnAddonSpec.Caption = "规格";
            this.gColumnAddonSpec.FieldName = "Spec";
            this.gColumnAddonSpec.Name = "gColumnAddonSpec";
            this.gColumnAddonSpec.Visible = true;
            this.gColumnAddonSpec.VisibleIndex = 3;
            this.gColumnAddonSpec.Width = 90;
            // 
            // gcAddonColor
            // 
            this.gcAddonColor.Caption = "颜色";
            this.gcAddonColor.FieldName = "Color";
            this.gcAddonColor.Name = "gcAddonColor";
            this.gcAddonColor.Visible = true;
            this.gcAddonColor.VisibleIndex = 4;
            this.gcAddonColor.Width = 90;
            // 
            // gridColumn30
            // 
            this.gridColumn30.Caption = "数量";
            this.gridColumn30.FieldName = "quantity";
            this.gridColumn30.Name = "gridColumn30";
            this.gridColumn30.Visible = true;
            this.gridColumn30.VisibleIndex = 5;
            this.gridColumn30.Width = 90;
            // 
            // gridColumn29
            // 
            this.gridColumn29.Caption = "单位";
            this.gridColumn29.FieldName = "unit";
            this.gridColumn29.Name = "gridColumn29";
            this.gridColumn29.Visible = true;
            this.gridColumn29.VisibleIndex = 6;
            this.gridColumn29.Width = 40;
            // 
            // gcAddonCost
            // 
            this.gcAddonCost.Caption = "成本";
            this.gcAddonCost.FieldName = "cost";
            this.gcAddonCost.Name = "gcAddonCost";
            this.gcAddonCost.Visible = true;
            this.gcAddonCost.VisibleIndex = 7;
            this.gcAddonCost.Width = 62;
            // 
            // gridColumn34
            // 
            this.gridColumn34.Caption = "分类";
            this.gridColumn34.FieldName = "category";
            this.gridColumn34.Name = "gridColumn34";
            this.gridColumn34.Visible = true;
            this.gridColumn34.VisibleIndex = 8;
            // 
            // gridColumn39
            // 
            this.gridColumn39.Caption = "定位";
            this.gridColumn39.ColumnEdit = this.ccbPositionForAddon;
            this.gridColumn39.FieldName = "position";
            this.gridColumn39.Name = "gridColumn39";
            this.gridColumn39.Visible = true;
            this.gridColumn39.VisibleIndex = 10;
            // 
            // ccbPositionForAddon
            // 
            this.ccbPositionForAddon.AutoHeight = false;
            this.ccbPositionForAddon.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ccbPositionForAddon.Name = "ccbPositionForAddon";
            this.ccbPositionForAddon.SelectAllItemCaption = "(全选)";
            // 
            // gridColumn35
            // 
            this.gridColumn35.Caption = "工厂安装";
            this.gridColumn35.ColumnEdit = this.repositoryItemCheckEdit5;
            this.gridColumn35.FieldName = "is_factory_install";
            this.gridColumn35.Name = "gridColumn35";
            this.gridColumn35.Visible = true;
            this.gridColumn35.VisibleIndex = 9;
            // 
            // repositoryItemCheckEdit5
            // 
            this.repositoryItemCheckEdit5.AutoHeight = false;
            this.repositoryItemCheckEdit5.Name = "repositoryItemCheckEdit5";
            // 
            // gridColumn28
            // 
            this.gridColumn28.Caption = "有效条件";
            this.gridColumn28.FieldName = "enable_condition";
            this.gridColumn28.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn28.Name = "gridColumn28";
            this.gridColumn28.Visible = true;
            this.gridColumn28.VisibleIndex = 11;
            this.gridColumn28.Width = 177;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "参与优化";
            this.gridColumn9.ColumnEdit = this.repositoryItemCheckEdit4;
            this.gridColumn9.FieldName = "optimizerable";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 12;
            // 
            // repositoryItemCheckEdit4
            // 
            this.repositoryItemCheckEdit4.AutoHeight = false;
            this.repositoryItemCheckEdit4.Name = "repositoryItemCheckEdit4";
            // 
            // repositoryItemComboBox2
            // 
            this.repositoryItemComboBox2.AutoHeight = false;
            this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            this.repositoryItemComboBox2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemCheckedComboBoxEdit1
            // 
            this.repositoryItemCheckedComboBoxEdit1.AutoHeight = false;
            this.repositoryItemCheckedComboBoxEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemCheckedComboBoxEdit1.Name = "repositoryItemCheckedComboBoxEdit1";
            this.repositoryItemCheckedComboBoxEdit1.SelectAllItemCaption = "(全选)";
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // layoutControlGroup8
            // 
            this.layoutControlGroup8.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup8.GroupBordersVisible = false;
            this.layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem30,
            this.layoutControlItem31,
            this.layoutControlItem32,
            this.layoutControlItem33,
            this.layoutControlItem34,
            this.emptySpaceItem7});
            this.layoutControlGroup8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup8.Name = "Root";
            this.layoutControlGroup8.Size = new System.Drawing.Size(1197, 531);
            this.layoutControlGroup8.TextVisible = false;
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.gcAddons;
            this.layoutControlItem30.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem30.Name = "layoutControlItem3";
            this.layoutControlItem30.Size = new System.Drawing.Size(1177, 485);
            this.layoutControlItem30.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem30.TextVisible = false;
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.btnAddAddon;
            this.layoutControlItem31.Location = new System.Drawing.Point(0, 485);
            this.layoutControlItem31.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem31.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem31.Name = "layoutControlItem5";
            this.layoutControlItem31.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem31.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem31.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem31.TextVisible = false;
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.btnDeleteAddOn;
            this.layoutControlItem32.Location = new System.Drawing.Point(100, 485);
            this.layoutControlItem32.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem32.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem32.Name = "layoutControlItem8";
            this.layoutControlItem32.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem32.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem32.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem32.TextVisible = false;
            // 
            // layoutControlItem33
            // 
            this.layoutControlItem33.Control = this.btnAddonPaste;
            this.layoutControlItem33.Location = new System.Drawing.Point(321, 485);
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Size = new System.Drawing.Size(121, 26);
            this.layoutControlItem33.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem33.TextVisible = false;
            // 
            // layoutControlItem34
            // 
            this.layoutControlItem34.Control = this.btnAddonCopy;
            this.layoutControlItem34.Location = new System.Drawing.Point(200, 485);
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Size = new System.Drawing.Size(121, 26);
            this.layoutControlItem34.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem34.TextVisible = false;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.Location = new System.Drawing.Point(442, 485);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(735, 26);
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);

            // 
            // pageTrackAux
            // 
            this.pageTrackAux.Controls.Add(this.layoutControl9);
            this.pageTrackAux.Name = "pageTrackAux";
            this.pageTrackAux.Size = new System.Drawing.Size(1197, 531);
            this.pageTrackAux.Text = "轨道辅料";
            // 
            // layoutControl9
            // 
            this.layoutControl9.Controls.Add(this.sbPasteTrackAux);
            this.layoutControl9.Controls.Add(this.sbCopyTrackAux);
            this.layoutControl9.Controls.Add(this.sbDelTrackAux);
            this.layoutControl9.Controls.Add(this.sbAddTrackAux);
            this.layoutControl9.Controls.Add(this.gcTrackAuxProfile);
            this.layoutControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl9.Location = new System.Drawing.Point(0, 0);
            this.layoutControl9.Name = "layoutControl9";
            this.layoutControl9.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1111, 272, 440, 464);
            this.layoutControl9.Root = this.layoutControlGroup9;
            this.layoutControl9.Size = new System.Drawing.Size(1197, 531);
            this.layoutControl9.TabIndex = 0;
            this.layoutControl9.Text = "layoutControl9";
            // 
            // sbPasteTrackAux
            // 
            this.sbPasteTrackAux.Location = new System.Drawing.Point(302, 497);
            this.sbPasteTrackAux.MaximumSize = new System.Drawing.Size(100, 0);
            this.sbPasteTrackAux.Name = "sbPasteTrackAux";
            this.sbPasteTrackAux.Size = new System.Drawing.Size(100, 22);
            this.sbPasteTrackAux.StyleController = this.layoutControl9;
            this.sbPasteTrackAux.TabIndex = 13;
            this.sbPasteTrackAux.Text = "粘贴";
            this.sbPasteTrackAux.Click += new System.EventHandler(this.sbPasteTrackAux_Click);
            // 
            // sbCopyTrackAux
            // 
            this.sbCopyTrackAux.Location = new System.Drawing.Point(202, 497);
            this.sbCopyTrackAux.Name = "sbCopyTrackAux";
            this.sbCopyTrackAux.Size = new System.Drawing.Size(96, 22);
            this.sbCopyTrackAux.StyleController = this.layoutControl9;
            this.sbCopyTrackAux.TabIndex = 12;
            this.sbCopyTrackAux.Text = "复制";
            this.sbCopyTrackAux.Click += new System.EventHandler(this.sbCopyTrackAux_Click);
            // 
            // sbDelTrackAux
            // 
            this.sbDelTrackAux.Location = new System.Drawing.Point(107, 497);
            this.sbDelTrackAux.Name = "sbDelTrackAux";
            this.sbDelTrackAux.Size = new System.Drawing.Size(91, 22);
            this.sbDelTrackAux.StyleController = this.layoutControl9;
            this.sbDelTrackAux.TabIndex = 11;
            this.sbDelTrackAux.Text = "删除";
            this.sbDelTrackAux.Click += new System.EventHandler(this.sbDelTrackAux_Click);
            // 
            // sbAddTrackAux
            // 
            this.sbAddTrackAux.Location = new System.Drawing.Point(12, 497);
            this.sbAddTrackAux.Name = "sbAddTrackAux";
            this.sbAddTrackAux.Size = new System.Drawing.Size(91, 22);
            this.sbAddTrackAux.StyleController = this.layoutControl9;
            this.sbAddTrackAux.TabIndex = 10;
            this.sbAddTrackAux.Text = "添加";
            this.sbAddTrackAux.Click += new System.EventHandler(this.sbAddTrackAux_Click);
            // 
            // gcTrackAuxProfile
            // 
            this.gcTrackAuxProfile.Location = new System.Drawing.Point(12, 12);
            this.gcTrackAuxProfile.MainView = this.gvTrackAuxProfile;
            this.gcTrackAuxProfile.MenuManager = this.barManager1;
            this.gcTrackAuxProfile.Name = "gcTrackAuxProfile";
            this.gcTrackAuxProfile.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox3,
            this.ricbTrackCutAngle,
            this.repositoryItemSearchLookUpEdit1,
            this.repositoryItemComboBox4,
            this.repositoryItemHyperLinkEdit3,
            this.riceTrackOptimizerable,
            this.rlhle_TrackAuxMore,
            this.rsluiTrackAuxName});
            this.gcTrackAuxProfile.Size = new System.Drawing.Size(1173, 481);
            this.gcTrackAuxProfile.TabIndex = 5;
            this.gcTrackAuxProfile.ToolTipController = this.toolTipController1;
            this.gcTrackAuxProfile.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTrackAuxProfile});
            // 
            // gvTrackAuxProfile
            // 
            this.gvTrackAuxProfile.Appearance.FocusedCell.BackColor = System.Drawing.Color.Transparent;
            this.gvTrackAuxProfile.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.Transparent;
            this.gvTrackAuxProfile.Appearance.FocusedRow.BackColor = System.Drawing.Color.LightSkyBlue;
            this.gvTrackAuxProfile.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.LightSkyBlue;
            this.gvTrackAuxProfile.Appearance.FocusedRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.gvTrackAuxProfile.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvTrackAuxProfile.Appearance.FocusedRow.Options.UseBorderColor = true;
            this.gvTrackAuxProfile.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvTrackAuxProfile.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvTrackAuxProfile.Appearance.SelectedRow.BackColor = System.Drawing.Color.LightGreen;
            this.gvTrackAuxProfile.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.LightGreen;
            this.gvTrackAuxProfile.Appearance.SelectedRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.gvTrackAuxProfile.AppearancePrint.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvTrackAuxProfile.AppearancePrint.HeaderPanel.Options.UseFont = true;
            this.gvTrackAuxProfile.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn41,
            this.gridColumn42,
            this.gridColumn43,
            this.gridColumn44,
            this.gridColumn45,
            this.gridColumn47,
            this.gridColumn48,
            this.gridColumn49,
            this.gridColumn50,
            this.gridColumn51,
            this.gridColumn52,
            this.gridColumn53,
            this.gridColumn54,
            this.gridColumn55,
            this.gridColumn56});
            this.gvTrackAuxProfile.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvTrackAuxProfile.GridControl = this.gcTrackAuxProfile;
            this.gvTrackAuxProfile.Name = "gvTrackAuxProfile";
            this.gvTrackAuxProfile.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.gvTrackAuxProfile.OptionsCustomization.AllowFilter = false;
            this.gvTrackAuxProfile.OptionsCustomization.AllowSort = false;
            this.gvTrackAuxProfile.OptionsSelection.MultiSelect = true;
            this.gvTrackAuxProfile.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvTrackAuxProfile.OptionsView.EnableAppearanceEvenRow = true;
            this.gvTrackAuxProfile.OptionsView.ShowDetailButtons = false;
            this.gvTrackAuxProfile.OptionsView.ShowGroupPanel = false;
            this.gvTrackAuxProfile.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.profileItem_RowCellClick);
            this.gvTrackAuxProfile.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gvAuxProfile_CustomUnboundColumnData);
            // 
            // gridColumn41
            // 
            this.gridColumn41.Caption = "名称";
            this.gridColumn41.ColumnEdit = this.rsluiTrackAuxName;
            this.gridColumn41.FieldName = "ccbarId";
            this.gridColumn41.Name = "gridColumn41";
            this.gridColumn41.Visible = true;
            this.gridColumn41.VisibleIndex = 1;
            this.gridColumn41.Width = 95;
            // 
            // rsluiTrackAuxName
            // 
            this.rsluiTrackAuxName.AutoHeight = false;
            this.rsluiTrackAuxName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rsluiTrackAuxName.Name = "rsluiTrackAuxName";
            this.rsluiTrackAuxName.NullText = "[请选择]";
            this.rsluiTrackAuxName.Tag = "TrackAux";
            this.rsluiTrackAuxName.View = this.rsluiTrackAuxNameView;
            // 
            // rsluiTrackAuxNameView
            // 
            this.rsluiTrackAuxNameView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.rsluiTrackAuxNameView.Name = "rsluiTrackAuxNameView";
            this.rsluiTrackAuxNameView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.rsluiTrackAuxNameView.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn42
            // 
            this.gridColumn42.Caption = "名称";
            this.gridColumn42.FieldName = "name";
            this.gridColumn42.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn42.Name = "gridColumn42";
            this.gridColumn42.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn42.Width = 103;
            // 
            // gridColumn43
            // 
            this.gridColumn43.Caption = "代号";
            this.gridColumn43.FieldName = "code";
            this.gridColumn43.Name = "gridColumn43";
            this.gridColumn43.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn43.OptionsColumn.ReadOnly = true;
            this.gridColumn43.Visible = true;
            this.gridColumn43.VisibleIndex = 2;
            this.gridColumn43.Width = 90;
            // 
            // gridColumn44
            // 
            this.gridColumn44.Caption = "材料类型";
            this.gridColumn44.ColumnEdit = this.repositoryItemComboBox3;
            this.gridColumn44.FieldName = "BridgeCutType";
            this.gridColumn44.Name = "gridColumn44";
            this.gridColumn44.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn44.Visible = true;
            this.gridColumn44.VisibleIndex = 3;
            this.gridColumn44.Width = 65;
            // 
            // repositoryItemComboBox3
            // 
            this.repositoryItemComboBox3.AutoHeight = false;
            this.repositoryItemComboBox3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox3.Name = "repositoryItemComboBox3";
            this.repositoryItemComboBox3.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridColumn45
            // 
            this.gridColumn45.Caption = "表面处理";
            this.gridColumn45.ColumnEdit = this.repositoryItemComboBox4;
            this.gridColumn45.FieldName = "SurfaceColor";
            this.gridColumn45.Name = "gridColumn45";
            this.gridColumn45.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn45.Width = 90;
            // 
            // repositoryItemComboBox4
            // 
            this.repositoryItemComboBox4.AutoHeight = false;
            this.repositoryItemComboBox4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox4.Name = "repositoryItemComboBox4";
            this.repositoryItemComboBox4.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridColumn47
            // 
            this.gridColumn47.Caption = "切角";
            this.gridColumn47.ColumnEdit = this.ricbTrackCutAngle;
            this.gridColumn47.FieldName = "cut_angle";
            this.gridColumn47.Name = "gridColumn47";
            this.gridColumn47.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn47.Visible = true;
            this.gridColumn47.VisibleIndex = 4;
            this.gridColumn47.Width = 59;
            // 
            // ricbTrackCutAngle
            // 
            this.ricbTrackCutAngle.AutoHeight = false;
            this.ricbTrackCutAngle.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricbTrackCutAngle.Name = "ricbTrackCutAngle";
        }
    }
}
