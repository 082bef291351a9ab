using System;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList.Nodes;
using Canvas;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Drawing;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid;
using DevExpress.XtraSpreadsheet.Commands;

namespace DesignCenter.ProfileTools
{
    public partial class ProfileImageEditorDlg : DevExpress.XtraEditors.XtraForm, ICanvasOwner
    {
		#region Initialize UI
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponentPart10()
		{
			DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
			this.layoutControlItem106.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem106.TextVisible = false;
            this.xtraTabPage7.Controls.Add(this.layoutControl19);
			this.xtraTabPage7.Name = "xtraTabPage7";
			this.xtraTabPage7.Size = new System.Drawing.Size(1157, 487);
			this.xtraTabPage7.Text = "辅件";
			// 
			// layoutControl19
			// 
			this.layoutControl19.Controls.Add(this.simpleButton20);
			this.layoutControl19.Controls.Add(this.simpleButton21);
			this.layoutControl19.Controls.Add(this.simpleButton22);
			this.layoutControl19.Controls.Add(this.simpleButton23);
			this.layoutControl19.Controls.Add(this.gridControl7);
			this.layoutControl19.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl19.Location = new System.Drawing.Point(0, 0);
			this.layoutControl19.Name = "layoutControl19";
            this.layoutControl19.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(340, 180, 551, 350);
            this.layoutControl19.Root = this.layoutControlGroup19;
			this.layoutControl19.Size = new System.Drawing.Size(1157, 487);
			this.layoutControl19.TabIndex = 8;
			this.layoutControl19.Text = "layoutControl8";
			// 
			// simpleButton20
			// 
			this.simpleButton20.Location = new System.Drawing.Point(328, 453);
			this.simpleButton20.Name = "simpleButton20";
			this.simpleButton20.Size = new System.Drawing.Size(112, 22);
			this.simpleButton20.StyleController = this.layoutControl19;
			this.simpleButton20.TabIndex = 11;
			this.simpleButton20.Text = "粘贴";
			// 
			// simpleButton21
			// 
			this.simpleButton21.Location = new System.Drawing.Point(212, 453);
			this.simpleButton21.Name = "simpleButton21";
			this.simpleButton21.Size = new System.Drawing.Size(112, 22);
			this.simpleButton21.StyleController = this.layoutControl19;
			this.simpleButton21.TabIndex = 10;
			this.simpleButton21.Text = "复制";
			// 
			// simpleButton22
			// 
			this.simpleButton22.Location = new System.Drawing.Point(112, 453);
			this.simpleButton22.Name = "simpleButton22";
			this.simpleButton22.Size = new System.Drawing.Size(96, 22);
			this.simpleButton22.StyleController = this.layoutControl19;
			this.simpleButton22.TabIndex = 7;
			this.simpleButton22.Text = "删除";
			// 
			// simpleButton23
			// 
			this.simpleButton23.Location = new System.Drawing.Point(12, 453);
			this.simpleButton23.Name = "simpleButton23";
			this.simpleButton23.Size = new System.Drawing.Size(96, 22);
			this.simpleButton23.StyleController = this.layoutControl19;
			this.simpleButton23.TabIndex = 6;
			this.simpleButton23.Text = "添加";
			// 
			// gridControl7
			// 
			gridLevelNode1.RelationName = "Level1";
			this.gridControl7.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
			this.gridControl7.Location = new System.Drawing.Point(12, 12);
			this.gridControl7.MainView = this.gridView14;
			this.gridControl7.MenuManager = this.barManager2;
			this.gridControl7.Name = "gridControl7";
			this.gridControl7.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox21,
            this.repositoryItemCheckedComboBoxEdit4,
            this.repositoryItemCheckEdit10,
            this.repositoryItemSearchLookUpEdit7,
            this.repositoryItemCheckedComboBoxEdit3,
            this.repositoryItemCheckEdit9,
            this.repositoryItemCheckEdit8});
			this.gridControl7.Size = new System.Drawing.Size(1133, 437);
			this.gridControl7.TabIndex = 5;
			this.gridControl7.ToolTipController = this.toolTipController2;
			this.gridControl7.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView14});
			// 
			// gridView14
			// 
			this.gridView14.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.gridView14.Appearance.HeaderPanel.Options.UseFont = true;
			this.gridView14.AppearancePrint.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.gridView14.AppearancePrint.HeaderPanel.Options.UseFont = true;
			this.gridView14.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn151,
            this.gridColumn157,
            this.gridColumn158,
            this.gridColumn159,
            this.gridColumn160,
            this.gridColumn161,
            this.gridColumn162,
            this.gridColumn163,
            this.gridColumn164,
            this.gridColumn165,
            this.gridColumn166,
            this.gridColumn167});
			this.gridView14.GridControl = this.gridControl7;
			this.gridView14.Name = "gridView14";
			this.gridView14.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
			this.gridView14.OptionsCustomization.AllowFilter = false;
			this.gridView14.OptionsCustomization.AllowSort = false;
			this.gridView14.OptionsSelection.MultiSelect = true;
			this.gridView14.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
			this.gridView14.OptionsView.EnableAppearanceEvenRow = true;
			this.gridView14.OptionsView.ShowDetailButtons = false;
			this.gridView14.OptionsView.ShowGroupPanel = false;
			// 
			// gridColumn151
			// 
			this.gridColumn151.Caption = "名称";
			this.gridColumn151.ColumnEdit = this.repositoryItemSearchLookUpEdit7;
			this.gridColumn151.FieldName = "name";
			this.gridColumn151.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.gridColumn151.Name = "gridColumn151";
			this.gridColumn151.Visible = true;
			this.gridColumn151.VisibleIndex = 1;
			this.gridColumn151.Width = 100;
			// 
			// repositoryItemSearchLookUpEdit7
			// 
			this.repositoryItemSearchLookUpEdit7.AutoHeight = false;
			this.repositoryItemSearchLookUpEdit7.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemSearchLookUpEdit7.DisplayMember = "name";
			this.repositoryItemSearchLookUpEdit7.Name = "repositoryItemSearchLookUpEdit7";
			this.repositoryItemSearchLookUpEdit7.NullText = "[请选择]";
			this.repositoryItemSearchLookUpEdit7.View = this.gridView15;
			// 
			// gridView15
			// 
			this.gridView15.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn152,
            this.gridColumn153,
            this.gridColumn154,
            this.gridColumn155,
            this.gridColumn156});
			this.gridView15.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridView15.Name = "gridView15";
			this.gridView15.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView15.OptionsView.ShowGroupPanel = false;
			// 
			// gridColumn152
			// 
			this.gridColumn152.Caption = "名称";
			this.gridColumn152.FieldName = "name";
			this.gridColumn152.Name = "gridColumn152";
			this.gridColumn152.Visible = true;
			this.gridColumn152.VisibleIndex = 0;
			// 
			// gridColumn153
			// 
			this.gridColumn153.Caption = "编码";
			this.gridColumn153.FieldName = "code";
			this.gridColumn153.Name = "gridColumn153";
			this.gridColumn153.Visible = true;
			this.gridColumn153.VisibleIndex = 1;
			// 
			// gridColumn154
			// 
			this.gridColumn154.Caption = "规格";
			this.gridColumn154.FieldName = "spec";
			this.gridColumn154.Name = "gridColumn154";
			this.gridColumn154.Visible = true;
			this.gridColumn154.VisibleIndex = 2;
			// 
			// gridColumn155
			// 
			this.gridColumn155.Caption = "颜色";
			this.gridColumn155.FieldName = "color";
			this.gridColumn155.Name = "gridColumn155";
			this.gridColumn155.Visible = true;
			this.gridColumn155.VisibleIndex = 4;
			// 
			// gridColumn156
			// 
			this.gridColumn156.Caption = "单位";
			this.gridColumn156.FieldName = "unit";
			this.gridColumn156.Name = "gridColumn156";
			this.gridColumn156.Visible = true;
			this.gridColumn156.VisibleIndex = 3;
			// 
			// gridColumn157
			// 
			this.gridColumn157.Caption = "代号";
			this.gridColumn157.FieldName = "code";
			this.gridColumn157.Name = "gridColumn157";
			this.gridColumn157.Visible = true;
			this.gridColumn157.VisibleIndex = 2;
			this.gridColumn157.Width = 112;
			// 
			// gridColumn158
			// 
			this.gridColumn158.Caption = "规格";
			this.gridColumn158.FieldName = "spec";
			this.gridColumn158.Name = "gridColumn158";
			this.gridColumn158.Visible = true;
			this.gridColumn158.VisibleIndex = 3;
			this.gridColumn158.Width = 90;
			// 
			// gridColumn159
			// 
			this.gridColumn159.Caption = "颜色";
			this.gridColumn159.FieldName = "color";
			this.gridColumn159.Name = "gridColumn159";
			this.gridColumn159.Visible = true;
			this.gridColumn159.VisibleIndex = 4;
			this.gridColumn159.Width = 90;
			// 
			// gridColumn160
			// 
			this.gridColumn160.Caption = "数量";
			this.gridColumn160.FieldName = "quantity";
			this.gridColumn160.Name = "gridColumn160";
			this.gridColumn160.Visible = true;
			this.gridColumn160.VisibleIndex = 5;
			this.gridColumn160.Width = 90;
			// 
			// gridColumn161
			// 
			this.gridColumn161.Caption = "单位";
			this.gridColumn161.FieldName = "unit";
			this.gridColumn161.Name = "gridColumn161";
			this.gridColumn161.Visible = true;
			this.gridColumn161.VisibleIndex = 6;
			this.gridColumn161.Width = 40;
			// 
			// gridColumn162
			// 
			this.gridColumn162.Caption = "成本";
			this.gridColumn162.FieldName = "cost";
			this.gridColumn162.Name = "gridColumn162";
			this.gridColumn162.Visible = true;
			this.gridColumn162.VisibleIndex = 7;
			this.gridColumn162.Width = 62;
			// 
			// gridColumn163
			// 
			this.gridColumn163.Caption = "分类";
			this.gridColumn163.FieldName = "category";
			this.gridColumn163.Name = "gridColumn163";
			this.gridColumn163.Visible = true;
			this.gridColumn163.VisibleIndex = 8;
			// 
			// gridColumn164
			// 
			this.gridColumn164.Caption = "位置";
			this.gridColumn164.ColumnEdit = this.repositoryItemCheckedComboBoxEdit3;
			this.gridColumn164.FieldName = "position";
			this.gridColumn164.Name = "gridColumn164";
			this.gridColumn164.Visible = true;
			this.gridColumn164.VisibleIndex = 10;
			// 
			// repositoryItemCheckedComboBoxEdit3
			// 
			this.repositoryItemCheckedComboBoxEdit3.AutoHeight = false;
			this.repositoryItemCheckedComboBoxEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemCheckedComboBoxEdit3.Name = "repositoryItemCheckedComboBoxEdit3";
			this.repositoryItemCheckedComboBoxEdit3.SelectAllItemCaption = "(全选)";
			// 
			// gridColumn165
			// 
			this.gridColumn165.Caption = "工厂安装";
			this.gridColumn165.ColumnEdit = this.repositoryItemCheckEdit8;
			this.gridColumn165.FieldName = "is_factory_install";
			this.gridColumn165.Name = "gridColumn165";
			this.gridColumn165.Visible = true;
			this.gridColumn165.VisibleIndex = 9;
			// 
			// repositoryItemCheckEdit8
			// 
			this.repositoryItemCheckEdit8.AutoHeight = false;
			this.repositoryItemCheckEdit8.Name = "repositoryItemCheckEdit8";
			// 
			// gridColumn166
			// 
			this.gridColumn166.Caption = "有效条件";
			this.gridColumn166.FieldName = "enable_condition";
			this.gridColumn166.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.gridColumn166.Name = "gridColumn166";
			this.gridColumn166.Visible = true;
			this.gridColumn166.VisibleIndex = 11;
			this.gridColumn166.Width = 177;
			// 
			// gridColumn167
			// 
			this.gridColumn167.Caption = "参与优化";
			this.gridColumn167.ColumnEdit = this.repositoryItemCheckEdit9;
			this.gridColumn167.FieldName = "optimizerable";
			this.gridColumn167.Name = "gridColumn167";
            this.gridColumn167.Visible = true;
			this.gridColumn167.VisibleIndex = 12;
			// 
			// repositoryItemCheckEdit9
			// 
			this.repositoryItemCheckEdit9.AutoHeight = false;
			this.repositoryItemCheckEdit9.Name = "repositoryItemCheckEdit9";
			// 
			// repositoryItemComboBox21
			// 
			this.repositoryItemComboBox21.AutoHeight = false;
			this.repositoryItemComboBox21.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemComboBox21.Name = "repositoryItemComboBox21";
			this.repositoryItemComboBox21.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// repositoryItemCheckedComboBoxEdit4
			// 
			this.repositoryItemCheckedComboBoxEdit4.AutoHeight = false;
			this.repositoryItemCheckedComboBoxEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemCheckedComboBoxEdit4.Name = "repositoryItemCheckedComboBoxEdit4";
			this.repositoryItemCheckedComboBoxEdit4.SelectAllItemCaption = "(全选)";
			// 
			// repositoryItemCheckEdit10
			// 
			this.repositoryItemCheckEdit10.AutoHeight = false;
			this.repositoryItemCheckEdit10.Name = "repositoryItemCheckEdit10";
			// 
			// layoutControlGroup19
			// 
			this.layoutControlGroup19.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup19.GroupBordersVisible = false;
			this.layoutControlGroup19.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem107,
            this.layoutControlItem108,
            this.layoutControlItem109,
            this.layoutControlItem110,
            this.layoutControlItem111,
            this.emptySpaceItem13});
			this.layoutControlGroup19.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup19.Name = "Root";
			this.layoutControlGroup19.Size = new System.Drawing.Size(1157, 487);
			this.layoutControlGroup19.TextVisible = false;
			// 
			// layoutControlItem107
			// 
			this.layoutControlItem107.Control = this.gridControl7;
			this.layoutControlItem107.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem107.Name = "layoutControlItem3";
			this.layoutControlItem107.Size = new System.Drawing.Size(1137, 441);
			this.layoutControlItem107.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem107.TextVisible = false;
			// 
			// layoutControlItem108
			// 
			this.layoutControlItem108.Control = this.simpleButton23;
			this.layoutControlItem108.Location = new System.Drawing.Point(0, 441);
			this.layoutControlItem108.MaxSize = new System.Drawing.Size(100, 26);
			this.layoutControlItem108.MinSize = new System.Drawing.Size(100, 26);
			this.layoutControlItem108.Name = "layoutControlItem5";
			this.layoutControlItem108.Size = new System.Drawing.Size(100, 26);
			this.layoutControlItem108.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem108.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem108.TextVisible = false;
			// 
			// layoutControlItem109
			// 
			this.layoutControlItem109.Control = this.simpleButton22;
			this.layoutControlItem109.Location = new System.Drawing.Point(100, 441);
			this.layoutControlItem109.MaxSize = new System.Drawing.Size(100, 26);
			this.layoutControlItem109.MinSize = new System.Drawing.Size(100, 26);
			this.layoutControlItem109.Name = "layoutControlItem8";
			this.layoutControlItem109.Size = new System.Drawing.Size(100, 26);
			this.layoutControlItem109.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem109.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem109.TextVisible = false;
			// 
			// layoutControlItem110
			// 
			this.layoutControlItem110.Control = this.simpleButton20;
			this.layoutControlItem110.Location = new System.Drawing.Point(316, 441);
			this.layoutControlItem110.Name = "layoutControlItem33";
			this.layoutControlItem110.Size = new System.Drawing.Size(116, 26);
			this.layoutControlItem110.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem110.TextVisible = false;
			// 
			// layoutControlItem111
			// 
			this.layoutControlItem111.Control = this.simpleButton21;
			this.layoutControlItem111.Location = new System.Drawing.Point(200, 441);
			this.layoutControlItem111.Name = "layoutControlItem34";
			this.layoutControlItem111.Size = new System.Drawing.Size(116, 26);
			this.layoutControlItem111.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem111.TextVisible = false;
			// 
			// emptySpaceItem13
			// 
			this.emptySpaceItem13.AllowHotTrack = false;
			this.emptySpaceItem13.Location = new System.Drawing.Point(432, 441);
			this.emptySpaceItem13.Name = "emptySpaceItem7";
			this.emptySpaceItem13.Size = new System.Drawing.Size(705, 26);
			this.emptySpaceItem13.TextSize = new System.Drawing.Size(0, 0);
			// 
			// xtraTabPage8
			// 
            this.xtraTabPage8.Controls.Add(this.layoutControl20);
			this.xtraTabPage8.Name = "xtraTabPage8";
			this.xtraTabPage8.Size = new System.Drawing.Size(1157, 487);
			this.xtraTabPage8.Text = "轨道辅料";
			// 
			// layoutControl20
			// 
			this.layoutControl20.Controls.Add(this.simpleButton24);
			this.layoutControl20.Controls.Add(this.simpleButton25);
			this.layoutControl20.Controls.Add(this.simpleButton26);
			this.layoutControl20.Controls.Add(this.simpleButton27);
			this.layoutControl20.Controls.Add(this.gridControl8);
			this.layoutControl20.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl20.Location = new System.Drawing.Point(0, 0);
			this.layoutControl20.Name = "layoutControl20";
            this.layoutControl20.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1111, 272, 440, 464);
            this.layoutControl20.Root = this.layoutControlGroup20;
			this.layoutControl20.Size = new System.Drawing.Size(1157, 487);
			this.layoutControl20.TabIndex = 0;
			this.layoutControl20.Text = "layoutControl9";
			// 
			// simpleButton24
			// 
			this.simpleButton24.Location = new System.Drawing.Point(293, 453);
			this.simpleButton24.MaximumSize = new System.Drawing.Size(100, 0);
			this.simpleButton24.Name = "simpleButton24";
			this.simpleButton24.Size = new System.Drawing.Size(97, 22);
			this.simpleButton24.StyleController = this.layoutControl20;
			this.simpleButton24.TabIndex = 13;
			this.simpleButton24.Text = "粘贴";
			// 
			// simpleButton25
			// 
			this.simpleButton25.Location = new System.Drawing.Point(196, 453);
			this.simpleButton25.Name = "simpleButton25";
			this.simpleButton25.Size = new System.Drawing.Size(93, 22);
			this.simpleButton25.StyleController = this.layoutControl20;
			this.simpleButton25.TabIndex = 12;
			this.simpleButton25.Text = "复制";
			// 
			// simpleButton26
			// 
			this.simpleButton26.Location = new System.Drawing.Point(104, 453);
			this.simpleButton26.Name = "simpleButton26";
			this.simpleButton26.Size = new System.Drawing.Size(88, 22);
			this.simpleButton26.StyleController = this.layoutControl20;
			this.simpleButton26.TabIndex = 11;
			this.simpleButton26.Text = "删除";
			// 
			// simpleButton27
			// 
			this.simpleButton27.Location = new System.Drawing.Point(12, 453);
			this.simpleButton27.Name = "simpleButton27";
			this.simpleButton27.Size = new System.Drawing.Size(88, 22);
			this.simpleButton27.StyleController = this.layoutControl20;
			this.simpleButton27.TabIndex = 10;
			this.simpleButton27.Text = "添加";
			// 
			// gridControl8
			// 
			this.gridControl8.Location = new System.Drawing.Point(12, 12);
			this.gridControl8.MainView = this.gridView16;
			this.gridControl8.MenuManager = this.barManager2;
			this.gridControl8.Name = "gridControl8";
			this.gridControl8.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox22,
            this.repositoryItemComboBox24,
            this.repositoryItemSearchLookUpEdit9,
            this.repositoryItemComboBox23,
            this.repositoryItemHyperLinkEdit8,
            this.repositoryItemCheckEdit11,
            this.repositoryItemHyperLinkEdit9,
            this.repositoryItemSearchLookUpEdit8});
			this.gridControl8.Size = new System.Drawing.Size(1133, 437);
			this.gridControl8.TabIndex = 5;
			this.gridControl8.ToolTipController = this.toolTipController2;
			this.gridControl8.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView16});
			// 
			// gridView16
			// 
			this.gridView16.Appearance.FocusedCell.BackColor = System.Drawing.Color.Transparent;
			this.gridView16.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.Transparent;
			this.gridView16.Appearance.FocusedRow.BackColor = System.Drawing.Color.LightSkyBlue;
			this.gridView16.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.LightSkyBlue;
			this.gridView16.Appearance.FocusedRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.gridView16.Appearance.FocusedRow.Options.UseBackColor = true;
			this.gridView16.Appearance.FocusedRow.Options.UseBorderColor = true;
			this.gridView16.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gridView16.Appearance.HeaderPanel.Options.UseFont = true;
			this.gridView16.Appearance.SelectedRow.BackColor = System.Drawing.Color.LightGreen;
			this.gridView16.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.LightGreen;
			this.gridView16.Appearance.SelectedRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.gridView16.AppearancePrint.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gridView16.AppearancePrint.HeaderPanel.Options.UseFont = true;
			this.gridView16.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn168,
            this.gridColumn169,
            this.gridColumn170,
            this.gridColumn171,
            this.gridColumn172,
            this.gridColumn173,
            this.gridColumn174,
            this.gridColumn175,
            this.gridColumn176,
            this.gridColumn177,
            this.gridColumn178,
            this.gridColumn179,
            this.gridColumn180,
            this.gridColumn181,
            this.gridColumn182});
			this.gridView16.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus; ;
			this.gridView16.GridControl = this.gridControl8;
			this.gridView16.Name = "gridView16";
			this.gridView16.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
			this.gridView16.OptionsCustomization.AllowFilter = false;
			this.gridView16.OptionsCustomization.AllowSort = false;
			this.gridView16.OptionsSelection.MultiSelect = true;
			this.gridView16.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
			this.gridView16.OptionsView.EnableAppearanceEvenRow = true;
			this.gridView16.OptionsView.ShowDetailButtons = false;
			this.gridView16.OptionsView.ShowGroupPanel = false;
			// 
			// gridColumn168
			// 
			this.gridColumn168.Caption = "名称";
			this.gridColumn168.ColumnEdit = this.repositoryItemSearchLookUpEdit8;
			this.gridColumn168.FieldName = "ccbarId";
			this.gridColumn168.Name = "gridColumn168";
			this.gridColumn168.Visible = true;
			this.gridColumn168.VisibleIndex = 1;
			this.gridColumn168.Width = 95;
			// 
			// repositoryItemSearchLookUpEdit8
			// 
			this.repositoryItemSearchLookUpEdit8.AutoHeight = false;
			this.repositoryItemSearchLookUpEdit8.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemSearchLookUpEdit8.Name = "repositoryItemSearchLookUpEdit8";
			this.repositoryItemSearchLookUpEdit8.NullText = "[请选择]";
			this.repositoryItemSearchLookUpEdit8.Tag = "TrackAux";
			this.repositoryItemSearchLookUpEdit8.View = this.gridView17;
			// 
			// gridView17
			// 
			this.gridView17.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridView17.Name = "gridView17";
			this.gridView17.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView17.OptionsView.ShowGroupPanel = false;
			// 
			// gridColumn169
			// 
			this.gridColumn169.Caption = "名称";
			this.gridColumn169.FieldName = "name";
			this.gridColumn169.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.gridColumn169.Name = "gridColumn169";
			this.gridColumn169.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
			this.gridColumn169.Width = 103;
			// 
			// gridColumn170
			// 
			this.gridColumn170.Caption = "代号";
			this.gridColumn170.FieldName = "code";
			this.gridColumn170.Name = "gridColumn170";
			this.gridColumn170.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
			this.gridColumn170.OptionsColumn.ReadOnly = true;
			this.gridColumn170.Visible = true;
			this.gridColumn170.VisibleIndex = 2;
			this.gridColumn170.Width = 90;
			// 
			// gridColumn171
			// 
			this.gridColumn171.Caption = "材料类型";
			this.gridColumn171.ColumnEdit = this.repositoryItemComboBox22;
			this.gridColumn171.FieldName = "BridgeCutType";
			this.gridColumn171.Name = "gridColumn171";
			this.gridColumn171.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumn171.Visible = true;
			this.gridColumn171.VisibleIndex = 3;
			this.gridColumn171.Width = 65;
			// 
			// repositoryItemComboBox22
			// 
			this.repositoryItemComboBox22.AutoHeight = false;
			this.repositoryItemComboBox22.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemComboBox22.Name = "repositoryItemComboBox22";
			this.repositoryItemComboBox22.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// gridColumn172
			// 
			this.gridColumn172.Caption = "表面处理";
			this.gridColumn172.ColumnEdit = this.repositoryItemComboBox23;
			this.gridColumn172.FieldName = "SurfaceColor";
			this.gridColumn172.Name = "gridColumn172";
			this.gridColumn172.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumn172.Width = 90;
			// 
			// repositoryItemComboBox23
			// 
			this.repositoryItemComboBox23.AutoHeight = false;
			this.repositoryItemComboBox23.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemComboBox23.Name = "repositoryItemComboBox23";
			this.repositoryItemComboBox23.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// gridColumn173
			// 
			this.gridColumn173.Caption = "切角";
			this.gridColumn173.ColumnEdit = this.repositoryItemComboBox24;
			this.gridColumn173.FieldName = "cut_angle";
			this.gridColumn173.Name = "gridColumn173";
			this.gridColumn173.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumn173.Visible = true;
			this.gridColumn173.VisibleIndex = 4;
			this.gridColumn173.Width = 59;
			// 
			// repositoryItemComboBox24
			// 
			this.repositoryItemComboBox24.AutoHeight = false;
			this.repositoryItemComboBox24.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemComboBox24.Name = "repositoryItemComboBox24";
			this.repositoryItemComboBox24.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// gridColumn174
			// 
			this.gridColumn174.Caption = "米重";
			this.gridColumn174.FieldName = "meter_weight";
			this.gridColumn174.Name = "gridColumn174";
			this.gridColumn174.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumn174.Width = 39;
			// 
			// gridColumn175
			// 
			this.gridColumn175.Caption = "成本(元/kg)";
			this.gridColumn175.FieldName = "cost";
			this.gridColumn175.Name = "gridColumn175";
			this.gridColumn175.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumn175.Width = 90;
			// 
			// gridColumn176
			// 
			this.gridColumn176.Caption = "玻璃插入量";
			this.gridColumn176.FieldName = "glass_insert";
			this.gridColumn176.Name = "gridColumn176";
			this.gridColumn176.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumn176.Width = 90;
			// 
			// gridColumn177
			// 
			this.gridColumn177.Caption = "数量";
			this.gridColumn177.FieldName = "count";
			this.gridColumn177.Name = "gridColumn177";
			this.gridColumn177.OptionsColumn.AllowEdit = false;
			this.gridColumn177.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumn177.OptionsColumn.ReadOnly = true;
			this.gridColumn177.Visible = true;
			this.gridColumn177.VisibleIndex = 5;
			this.gridColumn177.Width = 44;
			// 
			// gridColumn178
			// 
			this.gridColumn178.Caption = "计算公式";
			this.gridColumn178.FieldName = "calc_formula";
			this.gridColumn178.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.gridColumn178.Name = "gridColumn178";
			this.gridColumn178.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumn178.ToolTip = "可以使用的引用变量：内空，主料，辅料轨道参数，竖锁条数量";
			this.gridColumn178.Visible = true;
			this.gridColumn178.VisibleIndex = 6;
			this.gridColumn178.Width = 163;
			// 
			// gridColumn179
			// 
			this.gridColumn179.Caption = "有效条件";
			this.gridColumn179.FieldName = "enable_condition";
			this.gridColumn179.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.gridColumn179.Name = "gridColumn179";
			this.gridColumn179.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumn179.ToolTip = "可以引用所有辅料公式的条件，额外增加：推拉扇靠锁=是   轨道编号=1";
			this.gridColumn179.Visible = true;
			this.gridColumn179.VisibleIndex = 7;
			this.gridColumn179.Width = 387;
			// 
			// gridColumn180
			// 
			this.gridColumn180.Caption = "参与优化";
			this.gridColumn180.ColumnEdit = this.repositoryItemCheckEdit11;
			this.gridColumn180.FieldName = "optimizerable";
			this.gridColumn180.Name = "gridColumn180";
			this.gridColumn180.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumn180.Width = 57;
			// 
			// repositoryItemCheckEdit11
			// 
			this.repositoryItemCheckEdit11.AutoHeight = false;
			this.repositoryItemCheckEdit11.Name = "repositoryItemCheckEdit11";
			// 
			// gridColumn181
			// 
			this.gridColumn181.Caption = "截面图";
			this.gridColumn181.ColumnEdit = this.repositoryItemHyperLinkEdit8;
			this.gridColumn181.FieldName = "content";
			this.gridColumn181.Name = "gridColumn181";
			this.gridColumn181.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumn181.Tag = "profile_cad";
			this.gridColumn181.Width = 51;
			// 
			// repositoryItemHyperLinkEdit8
			// 
			this.repositoryItemHyperLinkEdit8.AutoHeight = false;
			this.repositoryItemHyperLinkEdit8.Name = "repositoryItemHyperLinkEdit8";
			// 
			// gridColumn182
			// 
			this.gridColumn182.Caption = "更多";
			this.gridColumn182.ColumnEdit = this.repositoryItemHyperLinkEdit9;
			this.gridColumn182.FieldName = "more";
			this.gridColumn182.Name = "gridColumn182";
			this.gridColumn182.UnboundType = DevExpress.Data.UnboundColumnType.String;
			this.gridColumn182.Visible = true;
			this.gridColumn182.VisibleIndex = 8;
			this.gridColumn182.Width = 57;
			// 
			// repositoryItemHyperLinkEdit9
			// 
			this.repositoryItemHyperLinkEdit9.AutoHeight = false;
			this.repositoryItemHyperLinkEdit9.Caption = "更多";
			this.repositoryItemHyperLinkEdit9.Name = "repositoryItemHyperLinkEdit9";
			// 
			// repositoryItemSearchLookUpEdit9
			// 
			this.repositoryItemSearchLookUpEdit9.AutoHeight = false;
			this.repositoryItemSearchLookUpEdit9.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemSearchLookUpEdit9.Name = "repositoryItemSearchLookUpEdit9";
			this.repositoryItemSearchLookUpEdit9.NullText = "[请选择]";
			this.repositoryItemSearchLookUpEdit9.ShowClearButton = false;
			this.repositoryItemSearchLookUpEdit9.View = this.gridView18;
			// 
			// gridView18
			// 
			this.gridView18.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridView18.Name = "gridView18";
			this.gridView18.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView18.OptionsView.ShowGroupPanel = false;
			// 
			// layoutControlGroup20
			// 
			this.layoutControlGroup20.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup20.GroupBordersVisible = false;
			this.layoutControlGroup20.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem112,
            this.layoutControlItem113,
            this.layoutControlItem114,
            this.layoutControlItem115,
            this.layoutControlItem116,
            this.emptySpaceItem14});
			this.layoutControlGroup20.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup20.Name = "Root";
			this.layoutControlGroup20.Size = new System.Drawing.Size(1157, 487);
			this.layoutControlGroup20.TextVisible = false;
			// 
			// layoutControlItem112
			// 
			this.layoutControlItem112.Control = this.gridControl8;
			this.layoutControlItem112.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem112.Name = "layoutControlItem17";
			this.layoutControlItem112.Size = new System.Drawing.Size(1137, 441);
			this.layoutControlItem112.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem112.TextVisible = false;
			// 
			// layoutControlItem113
			// 
			this.layoutControlItem113.Control = this.simpleButton27;
			this.layoutControlItem113.Location = new System.Drawing.Point(0, 441);
			this.layoutControlItem113.Name = "layoutControlItem44";
			this.layoutControlItem113.Size = new System.Drawing.Size(92, 26);
			this.layoutControlItem113.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem113.TextVisible = false;
			// 
			// layoutControlItem114
			// 
			this.layoutControlItem114.Control = this.simpleButton26;
			this.layoutControlItem114.Location = new System.Drawing.Point(92, 441);
			this.layoutControlItem114.Name = "layoutControlItem43";
			this.layoutControlItem114.Size = new System.Drawing.Size(92, 26);
			this.layoutControlItem114.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem114.TextVisible = false;
			// 
			// layoutControlItem115
			// 
			this.layoutControlItem115.Control = this.simpleButton25;
			this.layoutControlItem115.Location = new System.Drawing.Point(184, 441);
			this.layoutControlItem115.Name = "layoutControlItem42";
			this.layoutControlItem115.Size = new System.Drawing.Size(97, 26);
			this.layoutControlItem115.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem115.TextVisible = false;
			// 
			// layoutControlItem116
			// 
			this.layoutControlItem116.Control = this.simpleButton24;
			this.layoutControlItem116.Location = new System.Drawing.Point(281, 441);
			this.layoutControlItem116.Name = "layoutControlItem41";
			this.layoutControlItem116.Size = new System.Drawing.Size(101, 26);
			this.layoutControlItem116.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem116.TextVisible = false;
			// 
			// emptySpaceItem14
			// 
			this.emptySpaceItem14.AllowHotTrack = false;
			this.emptySpaceItem14.Location = new System.Drawing.Point(382, 441);
			this.emptySpaceItem14.Name = "emptySpaceItem8";
			this.emptySpaceItem14.Size = new System.Drawing.Size(755, 26);
			this.emptySpaceItem14.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlGroup22
			// 
			this.layoutControlGroup22.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup22.GroupBordersVisible = false;
			this.layoutControlGroup22.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem119,
            this.layoutControlItem120,
            this.layoutControlItem121,
            this.emptySpaceItem15});
			this.layoutControlGroup22.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup22.Name = "Root";
			this.layoutControlGroup22.Size = new System.Drawing.Size(1187, 566);
			this.layoutControlGroup22.TextVisible = false;
			// 
			// layoutControlItem119
			// 
			this.layoutControlItem119.Control = this.xtraTabControl2;
			this.layoutControlItem119.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem119.Name = "layoutControlItem21";
			this.layoutControlItem119.Size = new System.Drawing.Size(1167, 520);
			this.layoutControlItem119.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem119.TextVisible = false;
			// 
			// layoutControlItem120
			// 
			this.layoutControlItem120.Control = this.simpleButton2;
			this.layoutControlItem120.Location = new System.Drawing.Point(942, 520);
			this.layoutControlItem120.Name = "layoutControlItem22";
			this.layoutControlItem120.Size = new System.Drawing.Size(114, 26);
			this.layoutControlItem120.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem120.TextVisible = false;
			// 
			// layoutControlItem121
			// 
			this.layoutControlItem121.Control = this.simpleButton1;
			this.layoutControlItem121.Location = new System.Drawing.Point(1056, 520);
			this.layoutControlItem121.Name = "layoutControlItem23";
			this.layoutControlItem121.Size = new System.Drawing.Size(111, 26);
			this.layoutControlItem121.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem121.TextVisible = false;
			// 
			// emptySpaceItem15
			// 
			this.emptySpaceItem15.AllowHotTrack = false;
			this.emptySpaceItem15.Location = new System.Drawing.Point(0, 520);
			this.emptySpaceItem15.Name = "emptySpaceItem1";
			this.emptySpaceItem15.Size = new System.Drawing.Size(942, 26);
			this.emptySpaceItem15.TextSize = new System.Drawing.Size(0, 0);
			// 
			// txtEPBF
			// 
			this.txtEPBF.Location = new System.Drawing.Point(107, 78);
			this.txtEPBF.MenuManager = this.barManager2;
			this.txtEPBF.Name = "txtEPBF";
			this.txtEPBF.Properties.Mask.EditMask = "n2";
			this.txtEPBF.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.txtEPBF.Size = new System.Drawing.Size(118, 20);
			this.txtEPBF.StyleController = this.layoutControl7;
			this.txtEPBF.TabIndex = 51;
			// 
			// layoutControlItem62
			// 
			this.layoutControlItem62.Control = this.txtEPBF;
			this.layoutControlItem62.Location = new System.Drawing.Point(0, 101);
			this.layoutControlItem62.Name = "layoutControlItem62";
			this.layoutControlItem62.Size = new System.Drawing.Size(217, 24);
			this.layoutControlItem62.Text = "型材大面";
			this.layoutControlItem62.TextSize = new System.Drawing.Size(92, 14);
			// 
			// layoutControl22
			// 
			this.layoutControl22.Location = new System.Drawing.Point(229, 78);
			this.layoutControl22.Name = "layoutControl22";
			this.layoutControl22.Root = this.Root;
			this.layoutControl22.Size = new System.Drawing.Size(957, 20);
			this.layoutControl22.TabIndex = 52;
			this.layoutControl22.Text = "layoutControl22";
			// 
			// layoutControlItem63
			// 
			this.layoutControlItem63.Control = this.layoutControl22;
			this.layoutControlItem63.Location = new System.Drawing.Point(217, 101);
			this.layoutControlItem63.Name = "layoutControlItem63";
			this.layoutControlItem63.Size = new System.Drawing.Size(961, 24);
			this.layoutControlItem63.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem63.TextVisible = false;
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Location = new System.Drawing.Point(0, 0);
			this.Root.Name = "Root";
			this.Root.Size = new System.Drawing.Size(957, 20);
			this.Root.TextVisible = false;

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1227, 610);
			this.Controls.Add(this.layoutControl6);
			this.Controls.Add(this.barDockControl3);
			this.Controls.Add(this.barDockControl4);
			this.Controls.Add(this.barDockControl2);
			this.Controls.Add(this.barDockControl1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "ProfileImageEditorDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "材料编辑";
			this.Shown += new System.EventHandler(this.ProfileImageEditorDlg_Shown);

			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
			this.xtraTabControl1.ResumeLayout(false);
			this.pageMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl7)).EndInit();
			this.layoutControl7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.teSquareTubeSide.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pe_highSet.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl11)).EndInit();
			this.layoutControl11.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.teGlueVolume.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbeIsWelding.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.teWingWidth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbeWoodMaterial.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.te_GlassWidthTo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.te_GlassWidthFrom.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.teDecorativeRibPadding.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.teAbAxis.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ceIsVirtual.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ceReverseColor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.teRemainFloor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.teRemainCeiling.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbeBeadLocation.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.teCoatingLength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.beUseType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ceUseAluingot.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbeSurfaceColor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.teimolecularsize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.teSmallFace.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.teBigFaceParam.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.teCost.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.teStripWidth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.teCoverWallLength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.teFitPositionWidth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.teRemnant.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tePrice.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.teLineWeight.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.teProfileSpec.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.teOverlap.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rt_highlevel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem125)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem126)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutBeadPosition)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem127)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lcimolecularsize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciSmallFace)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciBigParam)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem129)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lciProfileSpec)).EndInit();

		}
		#endregion
	}
}
