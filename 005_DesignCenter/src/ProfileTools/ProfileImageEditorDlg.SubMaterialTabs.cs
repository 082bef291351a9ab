/*
 * Continues the designer setup of the dialog's tabs: two hidden tabs get lookup grids for main and
 * joined profiles and a sub-material grid with buttons, and the auxiliary tab's layout begins.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using CydeTo;
using DesignCenter;
using DevExpress.XtraEditors.DXErrorProvider;
using Canvas;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.Utils.Menu;
using DevExpress.XtraLayout;


namespace DesignCenter.ProfileTools
{
    public partial class ProfileImageEditorDlg : DevExpress.XtraEditors.XtraForm, ICanvasOwner
    {
		
	/// <summary>
	/// It only sets properties and never creates the controls, so every control it touches must
	/// already be constructed before it is called.
	/// </summary>
	private void InitializeComponentPart8()
	{
		this.layoutControlItem46.TextSize = new System.Drawing.Size(92, 14);
		this.layoutControlItem47.Control = this.searchLookUpEdit1;
		this.layoutControlItem47.Location = new System.Drawing.Point(0, 0);
		this.layoutControlItem47.Name = "lciNameWh";
		this.layoutControlItem47.Size = new System.Drawing.Size(203, 24);
		this.layoutControlItem47.Text = "名称";
		this.layoutControlItem47.TextSize = new System.Drawing.Size(92, 14);
		this.layoutControlItem52.Control = this.comboBoxEdit6;
		this.layoutControlItem52.Location = new System.Drawing.Point(557, 24);
		this.layoutControlItem52.Name = "lciLeafType";
		this.layoutControlItem52.Size = new System.Drawing.Size(149, 24);
		this.layoutControlItem52.Text = "扇料类型";
		this.layoutControlItem52.TextSize = new System.Drawing.Size(92, 14);
		this.layoutControlItem53.Control = this.comboBoxEdit8;
		this.layoutControlItem53.Location = new System.Drawing.Point(706, 24);
		this.layoutControlItem53.Name = "lciTrack";
		this.layoutControlItem53.Size = new System.Drawing.Size(168, 24);
		this.layoutControlItem53.Text = "轨道数量";
		this.layoutControlItem53.TextSize = new System.Drawing.Size(92, 14);
		this.layoutControlItem53.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
		this.layoutControlItem54.Control = this.textEdit11;
		this.layoutControlItem54.Location = new System.Drawing.Point(874, 24);
		this.layoutControlItem54.Name = "lciAuxTrackParam";
		this.layoutControlItem54.Size = new System.Drawing.Size(169, 24);
		this.layoutControlItem54.Text = "辅料轨道参数";
		this.layoutControlItem54.TextSize = new System.Drawing.Size(92, 14);
		this.layoutControlItem54.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
		this.layoutControlItem55.Control = this.comboBoxEdit3;
		this.layoutControlItem55.Location = new System.Drawing.Point(1043, 24);
		this.layoutControlItem55.Name = "lciLocation";
		this.layoutControlItem55.Size = new System.Drawing.Size(94, 24);
		this.layoutControlItem55.Text = "位置";
		this.layoutControlItem55.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
		this.layoutControlItem55.TextSize = new System.Drawing.Size(35, 14);
		this.layoutControlItem55.TextToControlDistance = 5;
		this.layoutControlItem56.Control = this.comboBoxEdit1;
		this.layoutControlItem56.Location = new System.Drawing.Point(407, 24);
		this.layoutControlItem56.Name = "lciSourceType";
		this.layoutControlItem56.Size = new System.Drawing.Size(150, 24);
		this.layoutControlItem56.Text = "活动位&&固定位：";
		this.layoutControlItem56.TextSize = new System.Drawing.Size(92, 14);
		this.layoutControlItem57.Control = this.checkEdit3;
		this.layoutControlItem57.Location = new System.Drawing.Point(1006, 0);
		this.layoutControlItem57.Name = "layoutControlItem10";
		this.layoutControlItem57.Size = new System.Drawing.Size(131, 24);
		this.layoutControlItem57.TextSize = new System.Drawing.Size(0, 0);
		this.layoutControlItem57.TextVisible = false;
		this.layoutControlItem58.Control = this.comboBoxEdit5;
		this.layoutControlItem58.Location = new System.Drawing.Point(706, 48);
		this.layoutControlItem58.Name = "lciJoinType";
		this.layoutControlItem58.Size = new System.Drawing.Size(431, 24);
		this.layoutControlItem58.Text = "连接方式";
		this.layoutControlItem58.TextSize = new System.Drawing.Size(92, 14);
		this.layoutControlGroup13.Location = new System.Drawing.Point(0, 72);
		this.layoutControlGroup13.Name = "layoutControlGroup11";
		this.layoutControlGroup13.Size = new System.Drawing.Size(1137, 226);
		// 
		// xtraTabPage2
		// 
		this.xtraTabPage2.Controls.Add(this.layoutControl14);
		this.xtraTabPage2.Name = "xtraTabPage2";
		this.xtraTabPage2.PageVisible = false;
		this.xtraTabPage2.Size = new System.Drawing.Size(1157, 487);
		this.xtraTabPage2.Text = "组合料明细";
		// 
		// layoutControl14
		// 
		this.layoutControl14.Controls.Add(this.groupControl1);
		this.layoutControl14.Controls.Add(this.groupControl2);
		this.layoutControl14.Dock = System.Windows.Forms.DockStyle.Fill;
		this.layoutControl14.Location = new System.Drawing.Point(0, 0);
		this.layoutControl14.Name = "layoutControl14";
		this.layoutControl14.Root = this.layoutControlGroup14;
		this.layoutControl14.Size = new System.Drawing.Size(1157, 487);
		this.layoutControl14.TabIndex = 0;
		this.layoutControl14.Text = "layoutControl10";
		// 
		// groupControl1
		// 
		this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.groupControl1.AppearanceCaption.Options.UseFont = true;
		this.groupControl1.Controls.Add(this.gridControl1);
		this.groupControl1.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("增加", null, -1, DevExpress.XtraEditors.ButtonPanel.ImageLocation.Default, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", true, -1, true, null, true, false, true, null, "add", -1),
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("删除", null, -1, DevExpress.XtraEditors.ButtonPanel.ImageLocation.Default, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", true, -1, true, null, true, false, true, null, "del", -1)});
		this.groupControl1.CustomHeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
		this.groupControl1.Location = new System.Drawing.Point(12, 140);
		this.groupControl1.Name = "groupControl1";
		this.groupControl1.Size = new System.Drawing.Size(1133, 335);
		this.groupControl1.TabIndex = 5;
		this.groupControl1.Text = "拼料";
		// 
		// gridControl1
		// 
		this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gridControl1.Location = new System.Drawing.Point(2, 27);
		this.gridControl1.MainView = this.gridView3;
		this.gridControl1.MenuManager = this.barManager2;
		this.gridControl1.Name = "gridControl1";
		this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox7,
            this.repositoryItemComboBox6,
            this.repositoryItemSearchLookUpEdit2,
            this.repositoryItemComboBox8});
		this.gridControl1.Size = new System.Drawing.Size(1129, 306);
		this.gridControl1.TabIndex = 5;
		this.gridControl1.ToolTipController = this.toolTipController2;
		this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
		// 
		// gridView3
		// 
		this.gridView3.Appearance.FocusedCell.BackColor = System.Drawing.Color.Transparent;
		this.gridView3.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.Transparent;
		this.gridView3.Appearance.FocusedRow.BackColor = System.Drawing.Color.LightSkyBlue;
		this.gridView3.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.LightSkyBlue;
		this.gridView3.Appearance.FocusedRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
		this.gridView3.Appearance.FocusedRow.Options.UseBackColor = true;
		this.gridView3.Appearance.FocusedRow.Options.UseBorderColor = true;
		this.gridView3.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.gridView3.Appearance.HeaderPanel.Options.UseFont = true;
		this.gridView3.Appearance.SelectedRow.BackColor = System.Drawing.Color.LightGreen;
		this.gridView3.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.LightGreen;
		this.gridView3.Appearance.SelectedRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
		this.gridView3.AppearancePrint.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.gridView3.AppearancePrint.HeaderPanel.Options.UseFont = true;
		this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn86,
            this.gridColumn90,
            this.gridColumn91,
            this.gridColumn92,
            this.gridColumn93,
            this.gridColumn94,
            this.gridColumn95,
            this.gridColumn96,
            this.gridColumn97,
            this.gridColumn98,
            this.gridColumn99,
            this.gridColumn100,
            this.gridColumn101});
		this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
		this.gridView3.GridControl = this.gridControl1;
		this.gridView3.Name = "gridView3";
		this.gridView3.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
		this.gridView3.OptionsCustomization.AllowFilter = false;
		this.gridView3.OptionsCustomization.AllowSort = false;
		this.gridView3.OptionsSelection.MultiSelect = true;
		this.gridView3.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
		this.gridView3.OptionsView.EnableAppearanceEvenRow = true;
		this.gridView3.OptionsView.ShowDetailButtons = false;
		this.gridView3.OptionsView.ShowGroupPanel = false;
		// 
		// gridColumn86
		// 
		this.gridColumn86.Caption = "名称";
		this.gridColumn86.ColumnEdit = this.repositoryItemSearchLookUpEdit2;
		this.gridColumn86.FieldName = "linked_profile_id";
		this.gridColumn86.Name = "gridColumn86";
		this.gridColumn86.Visible = true;
		this.gridColumn86.VisibleIndex = 1;
		this.gridColumn86.Width = 95;
		// 
		// repositoryItemSearchLookUpEdit2
		// 
		this.repositoryItemSearchLookUpEdit2.AutoHeight = false;
		this.repositoryItemSearchLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.repositoryItemSearchLookUpEdit2.DisplayMember = "name";
		this.repositoryItemSearchLookUpEdit2.Name = "repositoryItemSearchLookUpEdit2";
		this.repositoryItemSearchLookUpEdit2.NullText = "[请选择拼料]";
		this.repositoryItemSearchLookUpEdit2.ValueMember = "id";
		this.repositoryItemSearchLookUpEdit2.View = this.gridView4;
		// 
		// gridView4
		// 
		this.gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn87,
            this.gridColumn88,
            this.gridColumn89});
		this.gridView4.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
		this.gridView4.Name = "gridView4";
		this.gridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
		this.gridView4.OptionsView.ShowGroupPanel = false;
		// 
		// gridColumn87
		// 
		this.gridColumn87.Caption = "名称";
		this.gridColumn87.FieldName = "name";
		this.gridColumn87.Name = "gridColumn87";
		this.gridColumn87.Visible = true;
		this.gridColumn87.VisibleIndex = 0;
		// 
		// gridColumn88
		// 
		this.gridColumn88.Caption = "代号";
		this.gridColumn88.FieldName = "code";
		this.gridColumn88.Name = "gridColumn88";
		this.gridColumn88.Visible = true;
		this.gridColumn88.VisibleIndex = 1;
		// 
		// gridColumn89
		// 
		this.gridColumn89.Caption = "类型";
		this.gridColumn89.FieldName = "profile_type";
		this.gridColumn89.Name = "gridColumn89";
		this.gridColumn89.Visible = true;
		this.gridColumn89.VisibleIndex = 2;
		// 
		// gridColumn90
		// 
		this.gridColumn90.Caption = "名称";
		this.gridColumn90.FieldName = "name";
		this.gridColumn90.ImageAlignment = System.Drawing.StringAlignment.Far;
		this.gridColumn90.Name = "gridColumn90";
		this.gridColumn90.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
		this.gridColumn90.Width = 81;
		// 
		// gridColumn91
		// 
		this.gridColumn91.Caption = "代号";
		this.gridColumn91.FieldName = "code";
		this.gridColumn91.Name = "gridColumn91";
		this.gridColumn91.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
		this.gridColumn91.OptionsColumn.ReadOnly = true;
		this.gridColumn91.Visible = true;
		this.gridColumn91.VisibleIndex = 2;
		this.gridColumn91.Width = 71;
		// 
		// gridColumn92
		// 
		this.gridColumn92.Caption = "材料类型";
		this.gridColumn92.FieldName = "ProfileType";
		this.gridColumn92.Name = "gridColumn92";
		this.gridColumn92.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
		this.gridColumn92.OptionsColumn.ReadOnly = true;
		this.gridColumn92.Visible = true;
		this.gridColumn92.VisibleIndex = 3;
		this.gridColumn92.Width = 72;
		// 
		// gridColumn93
		// 
		this.gridColumn93.Caption = "表面处理";
		this.gridColumn93.ColumnEdit = this.repositoryItemComboBox6;
		this.gridColumn93.FieldName = "SurfaceColor";
		this.gridColumn93.Name = "gridColumn93";
		this.gridColumn93.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
		this.gridColumn93.Width = 90;
		// 
		// repositoryItemComboBox6
		// 
		this.repositoryItemComboBox6.AutoHeight = false;
		this.repositoryItemComboBox6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.repositoryItemComboBox6.Name = "repositoryItemComboBox6";
		// 
		// gridColumn94
		// 
		this.gridColumn94.Caption = "位置";
		this.gridColumn94.ColumnEdit = this.repositoryItemComboBox7;
		this.gridColumn94.FieldName = "FaceType";
		this.gridColumn94.Name = "gridColumn94";
		this.gridColumn94.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
		this.gridColumn94.Width = 45;
		// 
		// repositoryItemComboBox7
		// 
		this.repositoryItemComboBox7.AutoHeight = false;
		this.repositoryItemComboBox7.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.repositoryItemComboBox7.Name = "repositoryItemComboBox7";
		this.repositoryItemComboBox7.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		// 
		// gridColumn95
		// 
		this.gridColumn95.Caption = "切角";
		this.gridColumn95.ColumnEdit = this.repositoryItemComboBox6;
		this.gridColumn95.FieldName = "cut_angle";
		this.gridColumn95.Name = "gridColumn95";
		this.gridColumn95.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
		this.gridColumn95.Visible = true;
		this.gridColumn95.VisibleIndex = 6;
		this.gridColumn95.Width = 55;
		// 
		// gridColumn96
		// 
		this.gridColumn96.Caption = "米重";
		this.gridColumn96.FieldName = "meter_weight";
		this.gridColumn96.Name = "gridColumn96";
		this.gridColumn96.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
		this.gridColumn96.Width = 39;
		// 
		// gridColumn97
		// 
		this.gridColumn97.Caption = "成本(元/kg)";
		this.gridColumn97.FieldName = "cost";
		this.gridColumn97.Name = "gridColumn97";
		this.gridColumn97.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
		this.gridColumn97.Width = 90;
		// 
		// gridColumn98
		// 
		this.gridColumn98.Caption = "数量";
		this.gridColumn98.FieldName = "count";
		this.gridColumn98.Name = "gridColumn98";
		this.gridColumn98.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
		this.gridColumn98.Visible = true;
		this.gridColumn98.VisibleIndex = 4;
		this.gridColumn98.Width = 55;
		// 
		// gridColumn99
		// 
		this.gridColumn99.Caption = "计算公式";
		this.gridColumn99.FieldName = "calc_formula";
		this.gridColumn99.ImageAlignment = System.Drawing.StringAlignment.Far;
		this.gridColumn99.Name = "gridColumn99";
		this.gridColumn99.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
		this.gridColumn99.ToolTip = "可以使用的引用变量：内空，主料";
		this.gridColumn99.Visible = true;
		this.gridColumn99.VisibleIndex = 5;
		this.gridColumn99.Width = 100;
		// 
		// gridColumn100
		// 
		this.gridColumn100.Caption = "有效条件";
		this.gridColumn100.FieldName = "enable_condition";
		this.gridColumn100.ImageAlignment = System.Drawing.StringAlignment.Far;
		this.gridColumn100.Name = "gridColumn100";
		this.gridColumn100.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
		this.gridColumn100.Visible = true;
		this.gridColumn100.VisibleIndex = 8;
		this.gridColumn100.Width = 300;
		// 
		// gridColumn101
		// 
		this.gridColumn101.Caption = "拼装位置";
		this.gridColumn101.ColumnEdit = this.repositoryItemComboBox8;
		this.gridColumn101.FieldName = "ComponentProfileLocation";
		this.gridColumn101.Name = "gridColumn101";
		this.gridColumn101.Visible = true;
		this.gridColumn101.VisibleIndex = 7;
		// 
		// repositoryItemComboBox8
		// 
		this.repositoryItemComboBox8.AutoHeight = false;
		this.repositoryItemComboBox8.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.repositoryItemComboBox8.Items.AddRange(new object[] {
            "内",
            "外"});
		this.repositoryItemComboBox8.Name = "repositoryItemComboBox8";
		this.repositoryItemComboBox8.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		// 
		// groupControl2
		// 
		this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.groupControl2.AppearanceCaption.Options.UseFont = true;
		this.groupControl2.CaptionLocation = DevExpress.Utils.Locations.Right;
		this.groupControl2.Controls.Add(this.gridControl2);
		this.groupControl2.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("增加", null, -1, DevExpress.XtraEditors.ButtonPanel.ImageLocation.Default, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", true, -1, true, null, true, false, true, null, "add", -1),
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("删除", null, -1, DevExpress.XtraEditors.ButtonPanel.ImageLocation.Default, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", true, -1, true, null, true, false, true, null, "del", -1)});
		this.groupControl2.CustomHeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
		this.groupControl2.Location = new System.Drawing.Point(12, 12);
		this.groupControl2.Name = "groupControl2";
		this.groupControl2.Size = new System.Drawing.Size(1133, 124);
		this.groupControl2.TabIndex = 4;
		this.groupControl2.Text = "主料";
		// 
		// gridControl2
		// 
		this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gridControl2.Location = new System.Drawing.Point(2, 27);
		this.gridControl2.MainView = this.gridView5;
		this.gridControl2.MenuManager = this.barManager2;
		this.gridControl2.Name = "gridControl2";
		this.gridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox13,
            this.repositoryItemComboBox10,
            this.repositoryItemSearchLookUpEdit3,
            this.repositoryItemComboBox11});
		this.gridControl2.Size = new System.Drawing.Size(1129, 95);
		this.gridControl2.TabIndex = 5;
		this.gridControl2.ToolTipController = this.toolTipController2;
		this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView5});
		// 
		// gridView5
		// 
		this.gridView5.Appearance.FocusedCell.BackColor = System.Drawing.Color.Transparent;
		this.gridView5.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.Transparent;
		this.gridView5.Appearance.FocusedRow.BackColor = System.Drawing.Color.LightSkyBlue;
		this.gridView5.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.LightSkyBlue;
		this.gridView5.Appearance.FocusedRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
		this.gridView5.Appearance.FocusedRow.Options.UseBackColor = true;
		this.gridView5.Appearance.FocusedRow.Options.UseBorderColor = true;
		this.gridView5.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.gridView5.Appearance.HeaderPanel.Options.UseFont = true;
		this.gridView5.Appearance.SelectedRow.BackColor = System.Drawing.Color.LightGreen;
		this.gridView5.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.LightGreen;
		this.gridView5.Appearance.SelectedRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
		this.gridView5.AppearancePrint.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.gridView5.AppearancePrint.HeaderPanel.Options.UseFont = true;
		this.gridView5.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn102,
            this.gridColumn105,
            this.gridColumn106,
            this.gridColumn107,
            this.gridColumn108,
            this.gridColumn109});
		this.gridView5.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
		this.gridView5.GridControl = this.gridControl2;
		this.gridView5.Name = "gridView5";
		this.gridView5.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
		this.gridView5.OptionsCustomization.AllowFilter = false;
		this.gridView5.OptionsCustomization.AllowSort = false;
		this.gridView5.OptionsSelection.MultiSelect = true;
		this.gridView5.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
		this.gridView5.OptionsView.EnableAppearanceEvenRow = true;
		this.gridView5.OptionsView.ShowDetailButtons = false;
		this.gridView5.OptionsView.ShowGroupPanel = false;
		// 
		// gridColumn102
		// 
		this.gridColumn102.Caption = "名称";
		this.gridColumn102.ColumnEdit = this.repositoryItemSearchLookUpEdit3;
		this.gridColumn102.FieldName = "linked_profile_id";
		this.gridColumn102.Name = "gridColumn102";
		this.gridColumn102.Visible = true;
		this.gridColumn102.VisibleIndex = 1;
		this.gridColumn102.Width = 95;
		// 
		// repositoryItemSearchLookUpEdit3
		// 
		this.repositoryItemSearchLookUpEdit3.AutoHeight = false;
		this.repositoryItemSearchLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.repositoryItemSearchLookUpEdit3.DisplayMember = "name";
		this.repositoryItemSearchLookUpEdit3.HideSelection = false;
		this.repositoryItemSearchLookUpEdit3.Name = "repositoryItemSearchLookUpEdit3";
		this.repositoryItemSearchLookUpEdit3.NullText = "[请选择组合料的主料]";
		this.repositoryItemSearchLookUpEdit3.ValueMember = "id";
		this.repositoryItemSearchLookUpEdit3.View = this.gridView6;
		// 
		// gridView6
		// 
		this.gridView6.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn103,
            this.gridColumn104});
		this.gridView6.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
		this.gridView6.Name = "gridView6";
		this.gridView6.OptionsSelection.EnableAppearanceFocusedCell = false;
		this.gridView6.OptionsView.ShowGroupPanel = false;
		// 
		// gridColumn103
		// 
		this.gridColumn103.Caption = "名称";
		this.gridColumn103.FieldName = "name";
		this.gridColumn103.Name = "gridColumn103";
		this.gridColumn103.Visible = true;
		this.gridColumn103.VisibleIndex = 1;
		// 
		// gridColumn104
		// 
		this.gridColumn104.Caption = "代号";
		this.gridColumn104.FieldName = "code";
		this.gridColumn104.Name = "gridColumn104";
		this.gridColumn104.Visible = true;
		this.gridColumn104.VisibleIndex = 0;
		// 
		// gridColumn105
		// 
		this.gridColumn105.Caption = "名称";
		this.gridColumn105.FieldName = "name";
		this.gridColumn105.ImageAlignment = System.Drawing.StringAlignment.Far;
		this.gridColumn105.Name = "gridColumn105";
		this.gridColumn105.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
		this.gridColumn105.Width = 81;
		// 
		// gridColumn106
		// 
		this.gridColumn106.Caption = "代号";
		this.gridColumn106.FieldName = "code";
		this.gridColumn106.Name = "gridColumn106";
		this.gridColumn106.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
		this.gridColumn106.OptionsColumn.ReadOnly = true;
		this.gridColumn106.Visible = true;
		this.gridColumn106.VisibleIndex = 2;
		this.gridColumn106.Width = 71;
		// 
		// gridColumn107
		// 
		this.gridColumn107.Caption = "材料类型";
		this.gridColumn107.FieldName = "BridgeCutType";
		this.gridColumn107.Name = "gridColumn107";
		this.gridColumn107.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
		this.gridColumn107.OptionsColumn.ReadOnly = true;
		this.gridColumn107.Visible = true;
		this.gridColumn107.VisibleIndex = 3;
		this.gridColumn107.Width = 72;
		// 
		// gridColumn108
		// 
		this.gridColumn108.Caption = "切角";
		this.gridColumn108.ColumnEdit = this.repositoryItemComboBox10;
		this.gridColumn108.FieldName = "cut_angle";
		this.gridColumn108.Name = "gridColumn108";
		this.gridColumn108.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
		this.gridColumn108.Width = 55;
		// 
		// repositoryItemComboBox10
		// 
		this.repositoryItemComboBox10.AutoHeight = false;
		this.repositoryItemComboBox10.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.repositoryItemComboBox10.Name = "repositoryItemComboBox10";
		this.repositoryItemComboBox10.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		// 
		// gridColumn109
		// 
		this.gridColumn109.Caption = "拼装位置";
		this.gridColumn109.ColumnEdit = this.repositoryItemComboBox11;
		this.gridColumn109.FieldName = "ComponentProfileLocation";
		this.gridColumn109.Name = "gridColumn109";
		this.gridColumn109.Visible = true;
		this.gridColumn109.VisibleIndex = 4;
		// 
		// repositoryItemComboBox11
		// 
		this.repositoryItemComboBox11.AutoHeight = false;
		this.repositoryItemComboBox11.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.repositoryItemComboBox11.Items.AddRange(new object[] {
            "内",
            "外"});
		this.repositoryItemComboBox11.Name = "repositoryItemComboBox11";
		this.repositoryItemComboBox11.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		// 
		// repositoryItemComboBox13
		// 
		this.repositoryItemComboBox13.AutoHeight = false;
		this.repositoryItemComboBox13.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.repositoryItemComboBox13.Name = "repositoryItemComboBox13";
		this.repositoryItemComboBox13.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		// 
		// layoutControlGroup14
		// 
		this.layoutControlGroup14.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
		this.layoutControlGroup14.GroupBordersVisible = false;
		this.layoutControlGroup14.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem83,
            this.layoutControlItem84});
		this.layoutControlGroup14.Location = new System.Drawing.Point(0, 0);
		this.layoutControlGroup14.Name = "layoutControlGroup10";
		this.layoutControlGroup14.Size = new System.Drawing.Size(1157, 487);
		this.layoutControlGroup14.TextVisible = false;
		// 
		// layoutControlItem83
		// 
		this.layoutControlItem83.Control = this.groupControl2;
		this.layoutControlItem83.Location = new System.Drawing.Point(0, 0);
		this.layoutControlItem83.Name = "layoutControlItem48";
		this.layoutControlItem83.Size = new System.Drawing.Size(1137, 128);
		this.layoutControlItem83.TextSize = new System.Drawing.Size(0, 0);
		this.layoutControlItem83.TextVisible = false;
		// 
		// layoutControlItem84
		// 
		this.layoutControlItem84.Control = this.groupControl1;
		this.layoutControlItem84.Location = new System.Drawing.Point(0, 128);
		this.layoutControlItem84.Name = "layoutControlItem49";
		this.layoutControlItem84.Size = new System.Drawing.Size(1137, 339);
		this.layoutControlItem84.TextSize = new System.Drawing.Size(0, 0);
		this.layoutControlItem84.TextVisible = false;
		// 
		// xtraTabPage3
		// 
		this.xtraTabPage3.Controls.Add(this.layoutControl15);
		this.xtraTabPage3.Name = "xtraTabPage3";
		this.xtraTabPage3.PageVisible = false;
		this.xtraTabPage3.Size = new System.Drawing.Size(1157, 487);
		this.xtraTabPage3.Text = "子材料";
		// 
		// layoutControl15
		// 
		this.layoutControl15.Controls.Add(this.simpleButton3);
		this.layoutControl15.Controls.Add(this.simpleButton4);
		this.layoutControl15.Controls.Add(this.textEdit21);
		this.layoutControl15.Controls.Add(this.simpleButton5);
		this.layoutControl15.Controls.Add(this.simpleButton6);
		this.layoutControl15.Controls.Add(this.gridControl3);
		this.layoutControl15.Dock = System.Windows.Forms.DockStyle.Fill;
		this.layoutControl15.Location = new System.Drawing.Point(0, 0);
		this.layoutControl15.Name = "layoutControl15";
		this.layoutControl15.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(304, 159, 775, 478);
		this.layoutControl15.Root = this.layoutControlGroup15;
		this.layoutControl15.Size = new System.Drawing.Size(1157, 487);
		this.layoutControl15.TabIndex = 0;
		this.layoutControl15.Text = "layoutControl1";
		// 
		// simpleButton3
		// 
		this.simpleButton3.Location = new System.Drawing.Point(321, 453);
		this.simpleButton3.Name = "simpleButton3";
		this.simpleButton3.Size = new System.Drawing.Size(126, 22);
		this.simpleButton3.StyleController = this.layoutControl15;
		this.simpleButton3.TabIndex = 12;
		this.simpleButton3.Text = "粘贴";
		// 
		// simpleButton4
		// 
		this.simpleButton4.Location = new System.Drawing.Point(213, 453);
		this.simpleButton4.Name = "simpleButton4";
		this.simpleButton4.Size = new System.Drawing.Size(104, 22);
		this.simpleButton4.StyleController = this.layoutControl15;
		this.simpleButton4.TabIndex = 11;
		this.simpleButton4.Text = "复制";
		// 
		// textEdit21
		// 
		this.textEdit21.Location = new System.Drawing.Point(102, 12);
		this.textEdit21.MenuManager = this.barManager2;
		this.textEdit21.Name = "textEdit21";
		this.textEdit21.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
		this.textEdit21.Properties.Appearance.Options.UseFont = true;
		this.textEdit21.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.textEdit21.Size = new System.Drawing.Size(1043, 24);
		this.textEdit21.StyleController = this.layoutControl15;
		this.textEdit21.TabIndex = 10;
		// 
		// simpleButton5
		// 
		this.simpleButton5.Location = new System.Drawing.Point(12, 453);
		this.simpleButton5.Name = "simpleButton5";
		this.simpleButton5.Size = new System.Drawing.Size(96, 22);
		this.simpleButton5.StyleController = this.layoutControl15;
		this.simpleButton5.TabIndex = 8;
		this.simpleButton5.Text = "添加";
		// 
		// simpleButton6
		// 
		this.simpleButton6.Location = new System.Drawing.Point(112, 453);
		this.simpleButton6.Name = "simpleButton6";
		this.simpleButton6.Size = new System.Drawing.Size(97, 22);
		this.simpleButton6.StyleController = this.layoutControl15;
		this.simpleButton6.TabIndex = 7;
		this.simpleButton6.Text = "删除";
		// 
		// gridControl3
		// 
		this.gridControl3.Location = new System.Drawing.Point(12, 40);
		this.gridControl3.MainView = this.gridView7;
		this.gridControl3.MenuManager = this.barManager2;
		this.gridControl3.Name = "gridControl3";
		this.gridControl3.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox14,
            this.repositoryItemSearchLookUpEdit4,
            this.repositoryItemHyperLinkEdit4});
		this.gridControl3.Size = new System.Drawing.Size(1133, 409);
		this.gridControl3.TabIndex = 5;
		this.gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView7});
		// 
		// gridView7
		// 
		this.gridView7.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.gridView7.Appearance.HeaderPanel.Options.UseFont = true;
		this.gridView7.AppearancePrint.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.gridView7.AppearancePrint.HeaderPanel.Options.UseFont = true;
		this.gridView7.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn110,
            this.gridColumn111,
            this.gridColumn112,
            this.gridColumn113,
            this.gridColumn114,
            this.gridColumn115,
            this.gridColumn116,
            this.gridColumn117,
            this.gridColumn118});
		this.gridView7.GridControl = this.gridControl3;
		this.gridView7.Name = "gridView7";
		this.gridView7.OptionsCustomization.AllowSort = false;
		this.gridView7.OptionsSelection.MultiSelect = true;
		this.gridView7.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
		this.gridView7.OptionsView.EnableAppearanceEvenRow = true;
		this.gridView7.OptionsView.ShowDetailButtons = false;
		this.gridView7.OptionsView.ShowGroupPanel = false;
		// 
		// gridColumn110
		// 
		this.gridColumn110.Caption = "名称";
		this.gridColumn110.ColumnEdit = this.repositoryItemSearchLookUpEdit4;
		this.gridColumn110.FieldName = "wh_id";
		this.gridColumn110.Name = "gridColumn110";
		this.gridColumn110.Width = 76;
		// 
		// repositoryItemSearchLookUpEdit4
		// 
		this.repositoryItemSearchLookUpEdit4.AutoHeight = false;
		this.repositoryItemSearchLookUpEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.repositoryItemSearchLookUpEdit4.Name = "repositoryItemSearchLookUpEdit4";
		this.repositoryItemSearchLookUpEdit4.NullText = "[请选择]";
		this.repositoryItemSearchLookUpEdit4.ReadOnly = true;
		this.repositoryItemSearchLookUpEdit4.View = this.gridView8;
		// 
		// gridView8
		// 
		this.gridView8.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
		this.gridView8.Name = "gridView8";
		this.gridView8.OptionsSelection.EnableAppearanceFocusedCell = false;
		this.gridView8.OptionsView.EnableAppearanceEvenRow = true;
		this.gridView8.OptionsView.ShowGroupPanel = false;
		// 
		// gridColumn111
		// 
		this.gridColumn111.Caption = "名称";
		this.gridColumn111.ColumnEdit = this.repositoryItemSearchLookUpEdit4;
		this.gridColumn111.FieldName = "ccbarId";
		this.gridColumn111.Name = "gridColumn111";
		this.gridColumn111.Visible = true;
		this.gridColumn111.VisibleIndex = 1;
		this.gridColumn111.Width = 83;
		// 
		// gridColumn112
		// 
		this.gridColumn112.Caption = "名称";
		this.gridColumn112.FieldName = "name";
		this.gridColumn112.Name = "gridColumn112";
		this.gridColumn112.Width = 109;
		// 
		// gridColumn113
		// 
		this.gridColumn113.Caption = "代号";
		this.gridColumn113.FieldName = "code";
		this.gridColumn113.Name = "gridColumn113";
		this.gridColumn113.OptionsColumn.ReadOnly = true;
		this.gridColumn113.Visible = true;
		this.gridColumn113.VisibleIndex = 2;
		this.gridColumn113.Width = 119;
		// 
		// gridColumn114
		// 
		this.gridColumn114.Caption = "位置";
		this.gridColumn114.ColumnEdit = this.repositoryItemComboBox14;
		this.gridColumn114.FieldName = "FaceType";
		this.gridColumn114.Name = "gridColumn114";
		this.gridColumn114.Visible = true;
		this.gridColumn114.VisibleIndex = 3;
		this.gridColumn114.Width = 42;
		// 
		// repositoryItemComboBox14
		// 
		this.repositoryItemComboBox14.AutoHeight = false;
		this.repositoryItemComboBox14.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.repositoryItemComboBox14.Name = "repositoryItemComboBox14";
		this.repositoryItemComboBox14.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		// 
		// gridColumn115
		// 
		this.gridColumn115.Caption = "米重";
		this.gridColumn115.FieldName = "meter_weight";
		this.gridColumn115.Name = "gridColumn115";
		this.gridColumn115.OptionsColumn.ReadOnly = true;
		this.gridColumn115.Visible = true;
		this.gridColumn115.VisibleIndex = 4;
		this.gridColumn115.Width = 37;
		// 
		// gridColumn116
		// 
		this.gridColumn116.Caption = "成本(元/kg)";
		this.gridColumn116.FieldName = "cost";
		this.gridColumn116.Name = "gridColumn116";
		this.gridColumn116.OptionsColumn.ReadOnly = true;
		this.gridColumn116.Visible = true;
		this.gridColumn116.VisibleIndex = 5;
		this.gridColumn116.Width = 83;
		// 
		// gridColumn117
		// 
		this.gridColumn117.Caption = "备注";
		this.gridColumn117.FieldName = "note";
		this.gridColumn117.Name = "gridColumn117";
		this.gridColumn117.Visible = true;
		this.gridColumn117.VisibleIndex = 6;
		this.gridColumn117.Width = 312;
		// 
		// gridColumn118
		// 
		this.gridColumn118.Caption = "截面图";
		this.gridColumn118.ColumnEdit = this.repositoryItemHyperLinkEdit4;
		this.gridColumn118.FieldName = "content";
		this.gridColumn118.Name = "gridColumn118";
		this.gridColumn118.Tag = "profile_cad";
		this.gridColumn118.Visible = true;
		this.gridColumn118.VisibleIndex = 7;
		this.gridColumn118.Width = 48;
		// 
		// repositoryItemHyperLinkEdit4
		// 
		this.repositoryItemHyperLinkEdit4.AutoHeight = false;
		this.repositoryItemHyperLinkEdit4.Name = "repositoryItemHyperLinkEdit4";
		// 
		// layoutControlGroup15
		// 
		this.layoutControlGroup15.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
		this.layoutControlGroup15.GroupBordersVisible = false;
		this.layoutControlGroup15.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem85,
            this.emptySpaceItem9,
            this.layoutControlItem86,
            this.layoutControlItem87,
            this.layoutControlItem88,
            this.layoutControlItem89,
            this.layoutControlItem90});
		this.layoutControlGroup15.Location = new System.Drawing.Point(0, 0);
		this.layoutControlGroup15.Name = "Root";
		this.layoutControlGroup15.Size = new System.Drawing.Size(1157, 487);
		this.layoutControlGroup15.TextVisible = false;
		// 
		// layoutControlItem85
		// 
		this.layoutControlItem85.Control = this.gridControl3;
		this.layoutControlItem85.Location = new System.Drawing.Point(0, 28);
		this.layoutControlItem85.Name = "layoutControlItem13";
		this.layoutControlItem85.Size = new System.Drawing.Size(1137, 413);
		this.layoutControlItem85.TextSize = new System.Drawing.Size(0, 0);
		this.layoutControlItem85.TextVisible = false;
		// 
		// emptySpaceItem9
		// 
		this.emptySpaceItem9.AllowHotTrack = false;
		this.emptySpaceItem9.Location = new System.Drawing.Point(439, 441);
		this.emptySpaceItem9.Name = "emptySpaceItem3";
		this.emptySpaceItem9.Size = new System.Drawing.Size(698, 26);
		this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
		// 
		// layoutControlItem86
		// 
		this.layoutControlItem86.Control = this.simpleButton6;
		this.layoutControlItem86.Location = new System.Drawing.Point(100, 441);
		this.layoutControlItem86.MaxSize = new System.Drawing.Size(101, 26);
		this.layoutControlItem86.MinSize = new System.Drawing.Size(101, 26);
		this.layoutControlItem86.Name = "layoutControlItem15";
		this.layoutControlItem86.Size = new System.Drawing.Size(101, 26);
		this.layoutControlItem86.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
		this.layoutControlItem86.TextSize = new System.Drawing.Size(0, 0);
		this.layoutControlItem86.TextVisible = false;
		// 
		// layoutControlItem87
		// 
		this.layoutControlItem87.Control = this.simpleButton5;
		this.layoutControlItem87.Location = new System.Drawing.Point(0, 441);
		this.layoutControlItem87.MaxSize = new System.Drawing.Size(100, 26);
		this.layoutControlItem87.MinSize = new System.Drawing.Size(100, 26);
		this.layoutControlItem87.Name = "layoutControlItem14";
		this.layoutControlItem87.Size = new System.Drawing.Size(100, 26);
		this.layoutControlItem87.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
		this.layoutControlItem87.TextSize = new System.Drawing.Size(0, 0);
		this.layoutControlItem87.TextVisible = false;
		// 
		// layoutControlItem88
		// 
		this.layoutControlItem88.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
		this.layoutControlItem88.AppearanceItemCaption.Options.UseFont = true;
		this.layoutControlItem88.Control = this.textEdit21;
		this.layoutControlItem88.Location = new System.Drawing.Point(0, 0);
		this.layoutControlItem88.Name = "lciBarMeterWeight";
		this.layoutControlItem88.Size = new System.Drawing.Size(1137, 28);
		this.layoutControlItem88.Text = "胶条米重：";
		this.layoutControlItem88.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
		this.layoutControlItem88.TextSize = new System.Drawing.Size(85, 19);
		this.layoutControlItem88.TextToControlDistance = 5;
		// 
		// layoutControlItem89
		// 
		this.layoutControlItem89.Control = this.simpleButton4;
		this.layoutControlItem89.Location = new System.Drawing.Point(201, 441);
		this.layoutControlItem89.Name = "layoutControlItem50";
		this.layoutControlItem89.Size = new System.Drawing.Size(108, 26);
		this.layoutControlItem89.TextSize = new System.Drawing.Size(0, 0);
		this.layoutControlItem89.TextVisible = false;
		// 
		// layoutControlItem90
		// 
		this.layoutControlItem90.Control = this.simpleButton3;
		this.layoutControlItem90.Location = new System.Drawing.Point(309, 441);
		this.layoutControlItem90.Name = "layoutControlItem51";
		this.layoutControlItem90.Size = new System.Drawing.Size(130, 26);
		this.layoutControlItem90.TextSize = new System.Drawing.Size(0, 0);
		this.layoutControlItem90.TextVisible = false;
		// 
		// xtraTabPage4
		// 
		this.xtraTabPage4.Controls.Add(this.layoutControl16);
		this.xtraTabPage4.Name = "xtraTabPage4";
		this.xtraTabPage4.Size = new System.Drawing.Size(1157, 487);
		this.xtraTabPage4.Text = "辅料";
		// 
		// layoutControl16
		// 
		this.layoutControl16.Controls.Add(this.gridControl4);
		this.layoutControl16.Controls.Add(this.simpleButton7);
		this.layoutControl16.Controls.Add(this.simpleButton8);
		this.layoutControl16.Controls.Add(this.simpleButton9);
		this.layoutControl16.Controls.Add(this.simpleButton10);
		this.layoutControl16.Controls.Add(this.simpleButton11);
		this.layoutControl16.Dock = System.Windows.Forms.DockStyle.Fill;
		this.layoutControl16.Location = new System.Drawing.Point(0, 0);
		this.layoutControl16.Name = "layoutControl16";
		this.layoutControl16.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(340, 55, 733, 509);
		this.layoutControl16.Root = this.layoutControlGroup16;
		this.layoutControl16.Size = new System.Drawing.Size(1157, 487);
	}
    }
}
