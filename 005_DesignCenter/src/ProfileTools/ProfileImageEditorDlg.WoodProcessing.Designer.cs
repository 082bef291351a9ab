namespace DesignCenter.ProfileTools
{
    public partial class ProfileImageEditorDlg : DevExpress.XtraEditors.XtraForm, Canvas.ICanvasOwner
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponentPart9()
        {
            this.layoutControl16.TabIndex = 0;
            this.layoutControl16.Text = "layoutControl5";
            // 
            // gridControl4
            // 
            this.gridControl4.Location = new System.Drawing.Point(12, 12);
            this.gridControl4.MainView = this.gridView9;
            this.gridControl4.MenuManager = this.barManager2;
            this.gridControl4.Name = "gridControl4";
            this.gridControl4.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox15,
            this.repositoryItemComboBox17,
            this.repositoryItemComboBox18,
            this.repositoryItemSearchLookUpEdit5,
            this.repositoryItemComboBox16,
            this.repositoryItemImageEdit2,
            this.repositoryItemHyperLinkEdit5,
            this.repositoryItemCheckEdit6,
            this.repositoryItemHyperLinkEdit6});
            this.gridControl4.Size = new System.Drawing.Size(1133, 437);
            this.gridControl4.TabIndex = 4;
            this.gridControl4.ToolTipController = this.toolTipController2;
            this.gridControl4.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView9});
            // 
            // gridView9
            // 
            this.gridView9.Appearance.FocusedCell.BackColor = System.Drawing.Color.Transparent;
            this.gridView9.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.Transparent;
            this.gridView9.Appearance.FocusedRow.BackColor = System.Drawing.Color.LightSkyBlue;
            this.gridView9.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.LightSkyBlue;
            this.gridView9.Appearance.FocusedRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.gridView9.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView9.Appearance.FocusedRow.Options.UseBorderColor = true;
            this.gridView9.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView9.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView9.Appearance.SelectedRow.BackColor = System.Drawing.Color.LightGreen;
            this.gridView9.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.LightGreen;
            this.gridView9.Appearance.SelectedRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.gridView9.AppearancePrint.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView9.AppearancePrint.HeaderPanel.Options.UseFont = true;
            this.gridView9.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn119,
            this.gridColumn120,
            this.gridColumn121,
            this.gridColumn122,
            this.gridColumn123,
            this.gridColumn124,
            this.gridColumn125,
            this.gridColumn126,
            this.gridColumn127,
            this.gridColumn128,
            this.gridColumn129,
            this.gridColumn130,
            this.gridColumn131,
            this.gridColumn132,
            this.gridColumn133,
            this.gridColumn134,
            this.gridColumn135});
            this.gridView9.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView9.GridControl = this.gridControl4;
            this.gridView9.Name = "gridView9";
            this.gridView9.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.gridView9.OptionsCustomization.AllowFilter = false;
            this.gridView9.OptionsCustomization.AllowSort = false;
            this.gridView9.OptionsSelection.MultiSelect = true;
            this.gridView9.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gridView9.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView9.OptionsView.ShowDetailButtons = false;
            this.gridView9.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn119
            // 
            this.gridColumn119.Caption = "名称";
            this.gridColumn119.ColumnEdit = this.repositoryItemSearchLookUpEdit5;
            this.gridColumn119.FieldName = "ccbarId";
            this.gridColumn119.Name = "gridColumn119";
            this.gridColumn119.Visible = true;
            this.gridColumn119.VisibleIndex = 1;
            // 
            // repositoryItemSearchLookUpEdit5
            // 
            this.repositoryItemSearchLookUpEdit5.AutoHeight = false;
            this.repositoryItemSearchLookUpEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSearchLookUpEdit5.Name = "repositoryItemSearchLookUpEdit5";
            this.repositoryItemSearchLookUpEdit5.NullText = "[请选择]";
            this.repositoryItemSearchLookUpEdit5.Tag = "Aux";
            this.repositoryItemSearchLookUpEdit5.View = this.gridView10;
            // 
            // gridView10
            // 
            this.gridView10.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.gridView10.Name = "gridView10";
            this.gridView10.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView10.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn120
            // 
            this.gridColumn120.Caption = "名称";
            this.gridColumn120.ColumnEdit = this.repositoryItemSearchLookUpEdit5;
            this.gridColumn120.FieldName = "wh_id";
            this.gridColumn120.Name = "gridColumn120";
            this.gridColumn120.Width = 95;
            // 
            // gridColumn121
            // 
            this.gridColumn121.Caption = "名称";
            this.gridColumn121.FieldName = "name";
            this.gridColumn121.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn121.Name = "gridColumn121";
            this.gridColumn121.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn121.Width = 81;
            // 
            // gridColumn122
            // 
            this.gridColumn122.Caption = "代号";
            this.gridColumn122.FieldName = "code";
            this.gridColumn122.Name = "gridColumn122";
            this.gridColumn122.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumn122.OptionsColumn.ReadOnly = true;
            this.gridColumn122.Visible = true;
            this.gridColumn122.VisibleIndex = 2;
            this.gridColumn122.Width = 71;
            // 
            // gridColumn123
            // 
            this.gridColumn123.Caption = "材料类型";
            this.gridColumn123.ColumnEdit = this.repositoryItemComboBox15;
            this.gridColumn123.FieldName = "BridgeCutType";
            this.gridColumn123.Name = "gridColumn123";
            this.gridColumn123.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn123.Visible = true;
            this.gridColumn123.VisibleIndex = 3;
            this.gridColumn123.Width = 72;
            // 
            // repositoryItemComboBox15
            // 
            this.repositoryItemComboBox15.AutoHeight = false;
            this.repositoryItemComboBox15.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox15.Name = "repositoryItemComboBox15";
            this.repositoryItemComboBox15.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridColumn124
            // 
            this.gridColumn124.Caption = "表面处理";
            this.gridColumn124.ColumnEdit = this.repositoryItemComboBox16;
            this.gridColumn124.FieldName = "SurfaceColor";
            this.gridColumn124.Name = "gridColumn124";
            this.gridColumn124.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn124.Width = 90;
            // 
            // repositoryItemComboBox16
            // 
            this.repositoryItemComboBox16.AutoHeight = false;
            this.repositoryItemComboBox16.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox16.Name = "repositoryItemComboBox16";
            this.repositoryItemComboBox16.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridColumn125
            // 
            this.gridColumn125.Caption = "位置";
            this.gridColumn125.ColumnEdit = this.repositoryItemComboBox17;
            this.gridColumn125.FieldName = "FaceType";
            this.gridColumn125.Name = "gridColumn125";
            this.gridColumn125.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn125.Visible = true;
            this.gridColumn125.VisibleIndex = 4;
            this.gridColumn125.Width = 45;
            // 
            // repositoryItemComboBox17
            // 
            this.repositoryItemComboBox17.AutoHeight = false;
            this.repositoryItemComboBox17.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox17.Name = "repositoryItemComboBox17";
            this.repositoryItemComboBox17.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridColumn126
            // 
            this.gridColumn126.Caption = "切角";
            this.gridColumn126.ColumnEdit = this.repositoryItemComboBox18;
            this.gridColumn126.FieldName = "cut_angle";
            this.gridColumn126.Name = "gridColumn126";
            this.gridColumn126.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn126.Visible = true;
            this.gridColumn126.VisibleIndex = 5;
            this.gridColumn126.Width = 55;
            // 
            // repositoryItemComboBox18
            // 
            this.repositoryItemComboBox18.AutoHeight = false;
            this.repositoryItemComboBox18.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox18.Name = "repositoryItemComboBox18";
            this.repositoryItemComboBox18.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridColumn127
            // 
            this.gridColumn127.Caption = "米重";
            this.gridColumn127.FieldName = "meter_weight";
            this.gridColumn127.Name = "gridColumn127";
            this.gridColumn127.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn127.Width = 39;
            // 
            // gridColumn128
            // 
            this.gridColumn128.Caption = "成本(元/kg)";
            this.gridColumn128.FieldName = "cost";
            this.gridColumn128.Name = "gridColumn128";
            this.gridColumn128.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn128.Width = 90;
            // 
            // gridColumn129
            // 
            this.gridColumn129.Caption = "玻璃插入量";
            this.gridColumn129.FieldName = "glass_insert";
            this.gridColumn129.Name = "gridColumn129";
            this.gridColumn129.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn129.Width = 90;
            // 
            // gridColumn130
            // 
            this.gridColumn130.Caption = "数量";
            this.gridColumn130.FieldName = "count";
            this.gridColumn130.Name = "gridColumn130";
            this.gridColumn130.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn130.Visible = true;
            this.gridColumn130.VisibleIndex = 6;
            this.gridColumn130.Width = 55;
            // 
            // gridColumn131
            // 
            this.gridColumn131.Caption = "计算公式";
            this.gridColumn131.FieldName = "calc_formula";
            this.gridColumn131.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn131.Name = "gridColumn131";
            this.gridColumn131.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn131.ToolTip = "可以使用的引用变量：内空，主料";
            this.gridColumn131.Visible = true;
            this.gridColumn131.VisibleIndex = 7;
            this.gridColumn131.Width = 100;
            // 
            // gridColumn132
            // 
            this.gridColumn132.Caption = "有效条件";
            this.gridColumn132.FieldName = "enable_condition";
            this.gridColumn132.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn132.Name = "gridColumn132";
            this.gridColumn132.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn132.Visible = true;
            this.gridColumn132.VisibleIndex = 8;
            this.gridColumn132.Width = 300;
            // 
            // gridColumn133
            // 
            this.gridColumn133.Caption = "参与优化";
            this.gridColumn133.ColumnEdit = this.repositoryItemCheckEdit6;
            this.gridColumn133.FieldName = "optimizerable";
            this.gridColumn133.Name = "gridColumn133";
            this.gridColumn133.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn133.Width = 57;
            // 
            // repositoryItemCheckEdit6
            // 
            this.repositoryItemCheckEdit6.AutoHeight = false;
            this.repositoryItemCheckEdit6.Name = "repositoryItemCheckEdit6";
            // 
            // gridColumn134
            // 
            this.gridColumn134.Caption = "截面图";
            this.gridColumn134.ColumnEdit = this.repositoryItemHyperLinkEdit5;
            this.gridColumn134.FieldName = "content";
            this.gridColumn134.Name = "gridColumn134";
            this.gridColumn134.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn134.Tag = "profile_cad";
            this.gridColumn134.Width = 51;
            // 
            // repositoryItemHyperLinkEdit5
            // 
            this.repositoryItemHyperLinkEdit5.AutoHeight = false;
            this.repositoryItemHyperLinkEdit5.Name = "repositoryItemHyperLinkEdit5";
            // 
            // gridColumn135
            // 
            this.gridColumn135.Caption = "更多";
            this.gridColumn135.ColumnEdit = this.repositoryItemHyperLinkEdit6;
            this.gridColumn135.FieldName = "more";
            this.gridColumn135.Name = "gridColumn135";
            this.gridColumn135.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumn135.Visible = true;
            this.gridColumn135.VisibleIndex = 9;
            this.gridColumn135.Width = 33;
            // 
            // repositoryItemHyperLinkEdit6
            // 
            this.repositoryItemHyperLinkEdit6.AutoHeight = false;
            this.repositoryItemHyperLinkEdit6.Caption = "更多";
            this.repositoryItemHyperLinkEdit6.Name = "repositoryItemHyperLinkEdit6";
            // 
            // repositoryItemImageEdit2
            // 
            this.repositoryItemImageEdit2.AutoHeight = false;
            this.repositoryItemImageEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageEdit2.Name = "repositoryItemImageEdit2";
            // 
            // simpleButton7
            // 
            this.simpleButton7.Location = new System.Drawing.Point(329, 453);
            this.simpleButton7.MaximumSize = new System.Drawing.Size(100, 0);
            this.simpleButton7.Name = "simpleButton7";
            this.simpleButton7.Size = new System.Drawing.Size(100, 22);
            this.simpleButton7.StyleController = this.layoutControl16;
            this.simpleButton7.TabIndex = 9;
            this.simpleButton7.Text = "粘贴";
            // 
            // simpleButton8
            // 
            this.simpleButton8.Location = new System.Drawing.Point(213, 453);
            this.simpleButton8.Name = "simpleButton8";
            this.simpleButton8.Size = new System.Drawing.Size(112, 22);
            this.simpleButton8.StyleController = this.layoutControl16;
            this.simpleButton8.TabIndex = 8;
            this.simpleButton8.Text = "复制";
            // 
            // simpleButton9
            // 
            this.simpleButton9.Location = new System.Drawing.Point(1045, 453);
            this.simpleButton9.MaximumSize = new System.Drawing.Size(100, 0);
            this.simpleButton9.MinimumSize = new System.Drawing.Size(100, 0);
            this.simpleButton9.Name = "simpleButton9";
            this.simpleButton9.Size = new System.Drawing.Size(100, 22);
            this.simpleButton9.StyleController = this.layoutControl16;
            this.simpleButton9.TabIndex = 7;
            this.simpleButton9.Text = "帮助";
            // 
            // simpleButton10
            // 
            this.simpleButton10.Location = new System.Drawing.Point(112, 453);
            this.simpleButton10.Name = "simpleButton10";
            this.simpleButton10.Size = new System.Drawing.Size(97, 22);
            this.simpleButton10.StyleController = this.layoutControl16;
            this.simpleButton10.TabIndex = 6;
            this.simpleButton10.Text = "删除";
            // 
            // simpleButton11
            // 
            this.simpleButton11.Location = new System.Drawing.Point(12, 453);
            this.simpleButton11.Name = "simpleButton11";
            this.simpleButton11.Size = new System.Drawing.Size(96, 22);
            this.simpleButton11.StyleController = this.layoutControl16;
            this.simpleButton11.TabIndex = 5;
            this.simpleButton11.Text = "添加";
            // 
            // layoutControlGroup16
            // 
            this.layoutControlGroup16.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup16.GroupBordersVisible = false;
            this.layoutControlGroup16.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem91,
            this.layoutControlItem92,
            this.layoutControlItem93,
            this.layoutControlItem94,
            this.layoutControlItem95,
            this.layoutControlItem96,
            this.emptySpaceItem10});
            this.layoutControlGroup16.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup16.Name = "Root";
            this.layoutControlGroup16.Size = new System.Drawing.Size(1157, 487);
            this.layoutControlGroup16.TextVisible = false;
            // 
            // layoutControlItem91
            // 
            this.layoutControlItem91.Control = this.gridControl4;
            this.layoutControlItem91.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem91.Name = "layoutControlItem20";
            this.layoutControlItem91.Size = new System.Drawing.Size(1137, 441);
            this.layoutControlItem91.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem91.TextVisible = false;
            // 
            // layoutControlItem92
            // 
            this.layoutControlItem92.Control = this.simpleButton11;
            this.layoutControlItem92.Location = new System.Drawing.Point(0, 441);
            this.layoutControlItem92.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem92.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem92.Name = "layoutControlItem26";
            this.layoutControlItem92.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem92.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem92.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem92.TextVisible = false;
            // 
            // layoutControlItem93
            // 
            this.layoutControlItem93.Control = this.simpleButton10;
            this.layoutControlItem93.Location = new System.Drawing.Point(100, 441);
            this.layoutControlItem93.MaxSize = new System.Drawing.Size(101, 26);
            this.layoutControlItem93.MinSize = new System.Drawing.Size(101, 26);
            this.layoutControlItem93.Name = "layoutControlItem27";
            this.layoutControlItem93.Size = new System.Drawing.Size(101, 26);
            this.layoutControlItem93.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem93.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem93.TextVisible = false;
            // 
            // layoutControlItem94
            // 
            this.layoutControlItem94.Control = this.simpleButton9;
            this.layoutControlItem94.Location = new System.Drawing.Point(1033, 441);
            this.layoutControlItem94.Name = "layoutControlItem16";
            this.layoutControlItem94.Size = new System.Drawing.Size(104, 26);
            this.layoutControlItem94.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem94.TextVisible = false;
            // 
            // layoutControlItem95
            // 
            this.layoutControlItem95.Control = this.simpleButton8;
            this.layoutControlItem95.Location = new System.Drawing.Point(201, 441);
            this.layoutControlItem95.Name = "layoutControlItem6";
            this.layoutControlItem95.Size = new System.Drawing.Size(116, 26);
            this.layoutControlItem95.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem95.TextVisible = false;
            // 
            // layoutControlItem96
            // 
            this.layoutControlItem96.Control = this.simpleButton7;
            this.layoutControlItem96.Location = new System.Drawing.Point(317, 441);
            this.layoutControlItem96.Name = "layoutControlItem7";
            this.layoutControlItem96.Size = new System.Drawing.Size(104, 26);
            this.layoutControlItem96.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem96.TextVisible = false;
            // 
            // emptySpaceItem10
            // 
            this.emptySpaceItem10.AllowHotTrack = false;
            this.emptySpaceItem10.Location = new System.Drawing.Point(421, 441);
            this.emptySpaceItem10.Name = "emptySpaceItem2";
            this.emptySpaceItem10.Size = new System.Drawing.Size(612, 26);
            this.emptySpaceItem10.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xtraTabPage5
            // 
            this.xtraTabPage5.Controls.Add(this.layoutControl17);
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.Size = new System.Drawing.Size(1157, 487);
            this.xtraTabPage5.Text = "木料";
            // 
            // layoutControl17
            // 
            this.layoutControl17.Controls.Add(this.simpleButton12);
            this.layoutControl17.Controls.Add(this.simpleButton13);
            this.layoutControl17.Controls.Add(this.simpleButton14);
            this.layoutControl17.Controls.Add(this.simpleButton15);
            this.layoutControl17.Controls.Add(this.gridControl5);
            this.layoutControl17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl17.Location = new System.Drawing.Point(0, 0);
            this.layoutControl17.Name = "layoutControl17";
            this.layoutControl17.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(340, 180, 1231, 319);
            this.layoutControl17.Root = this.layoutControlGroup17;
            this.layoutControl17.Size = new System.Drawing.Size(1157, 487);
            this.layoutControl17.TabIndex = 6;
            this.layoutControl17.Text = "layoutControl3";
            // 
            // simpleButton12
            // 
            this.simpleButton12.Location = new System.Drawing.Point(328, 453);
            this.simpleButton12.Name = "simpleButton12";
            this.simpleButton12.Size = new System.Drawing.Size(112, 22);
            this.simpleButton12.StyleController = this.layoutControl17;
            this.simpleButton12.TabIndex = 13;
            this.simpleButton12.Text = "粘贴";
            // 
            // simpleButton13
            // 
            this.simpleButton13.Location = new System.Drawing.Point(212, 453);
            this.simpleButton13.Name = "simpleButton13";
            this.simpleButton13.Size = new System.Drawing.Size(112, 22);
            this.simpleButton13.StyleController = this.layoutControl17;
            this.simpleButton13.TabIndex = 12;
            this.simpleButton13.Text = "复制";
            // 
            // simpleButton14
            // 
            this.simpleButton14.Location = new System.Drawing.Point(112, 453);
            this.simpleButton14.Name = "simpleButton14";
            this.simpleButton14.Size = new System.Drawing.Size(96, 22);
            this.simpleButton14.StyleController = this.layoutControl17;
            this.simpleButton14.TabIndex = 7;
            this.simpleButton14.Text = "删除";
            // 
            // simpleButton15
            // 
            this.simpleButton15.Location = new System.Drawing.Point(12, 453);
            this.simpleButton15.Name = "simpleButton15";
            this.simpleButton15.Size = new System.Drawing.Size(96, 22);
            this.simpleButton15.StyleController = this.layoutControl17;
            this.simpleButton15.TabIndex = 6;
            this.simpleButton15.Text = "添加";
            // 
            // gridControl5
            // 
            this.gridControl5.Location = new System.Drawing.Point(12, 12);
            this.gridControl5.MainView = this.gridView11;
            this.gridControl5.MenuManager = this.barManager2;
            this.gridControl5.Name = "gridControl5";
            this.gridControl5.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox19,
            this.repositoryItemComboBox20,
            this.repositoryItemCheckEdit7,
            this.repositoryItemHyperLinkEdit7,
            this.repositoryItemSearchLookUpEdit6});
            this.gridControl5.Size = new System.Drawing.Size(1133, 437);
            this.gridControl5.TabIndex = 5;
            this.gridControl5.ToolTipController = this.toolTipController2;
            this.gridControl5.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView11});
            // 
            // gridView11
            // 
            this.gridView11.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.gridView11.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView11.AppearancePrint.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridView11.AppearancePrint.HeaderPanel.Options.UseFont = true;
            this.gridView11.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn136,
            this.gridColumn137,
            this.gridColumn138,
            this.gridColumn139,
            this.gridColumn140,
            this.gridColumn141,
            this.gridColumn142,
            this.gridColumn143,
            this.gridColumn144,
            this.gridColumn145,
            this.gridColumn146,
            this.gridColumn147});
            this.gridView11.GridControl = this.gridControl5;
            this.gridView11.Name = "gridView11";
            this.gridView11.OptionsCustomization.AllowFilter = false;
            this.gridView11.OptionsCustomization.AllowSort = false;
            this.gridView11.OptionsSelection.MultiSelect = true;
            this.gridView11.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gridView11.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView11.OptionsView.ShowDetailButtons = false;
            this.gridView11.OptionsView.ShowGroupPanel = false;
            this.gridView11.SynchronizeClones = false;
            // 
            // gridColumn136
            // 
            this.gridColumn136.Caption = "名称";
            this.gridColumn136.ColumnEdit = this.repositoryItemSearchLookUpEdit6;
            this.gridColumn136.FieldName = "ccbarId";
            this.gridColumn136.Name = "gridColumn136";
            this.gridColumn136.Visible = true;
            this.gridColumn136.VisibleIndex = 1;
            // 
            // repositoryItemSearchLookUpEdit6
            // 
            this.repositoryItemSearchLookUpEdit6.AutoHeight = false;
            this.repositoryItemSearchLookUpEdit6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSearchLookUpEdit6.Name = "repositoryItemSearchLookUpEdit6";
            this.repositoryItemSearchLookUpEdit6.NullText = "[请选择]";
            this.repositoryItemSearchLookUpEdit6.Tag = "Wood";
            this.repositoryItemSearchLookUpEdit6.View = this.gridView12;
            // 
            // gridView12
            // 
            this.gridView12.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.gridView12.Name = "gridView12";
            this.gridView12.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView12.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn137
            // 
            this.gridColumn137.Caption = "名称";
            this.gridColumn137.FieldName = "name";
            this.gridColumn137.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn137.Name = "gridColumn137";
            this.gridColumn137.Width = 114;
            // 
            // gridColumn138
            // 
            this.gridColumn138.Caption = "代号";
            this.gridColumn138.FieldName = "code";
            this.gridColumn138.Name = "gridColumn138";
            this.gridColumn138.OptionsColumn.ReadOnly = true;
            this.gridColumn138.Visible = true;
            this.gridColumn138.VisibleIndex = 2;
            this.gridColumn138.Width = 91;
            // 
            // gridColumn139
            // 
            this.gridColumn139.Caption = "材料类型";
            this.gridColumn139.ColumnEdit = this.repositoryItemComboBox19;
            this.gridColumn139.FieldName = "BridgeCutType";
            this.gridColumn139.Name = "gridColumn139";
            this.gridColumn139.Width = 84;
            // 
            // repositoryItemComboBox19
            // 
            this.repositoryItemComboBox19.AutoHeight = false;
            this.repositoryItemComboBox19.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox19.Name = "repositoryItemComboBox19";
            this.repositoryItemComboBox19.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridColumn140
            // 
            this.gridColumn140.Caption = "截面积";
            this.gridColumn140.FieldName = "meter_weight";
            this.gridColumn140.Name = "gridColumn140";
            this.gridColumn140.Width = 57;
            // 
            // gridColumn141
            // 
            this.gridColumn141.Caption = "切角";
            this.gridColumn141.ColumnEdit = this.repositoryItemComboBox20;
            this.gridColumn141.FieldName = "cut_angle";
            this.gridColumn141.Name = "gridColumn141";
            this.gridColumn141.Visible = true;
            this.gridColumn141.VisibleIndex = 3;
            this.gridColumn141.Width = 52;
            // 
            // repositoryItemComboBox20
            // 
            this.repositoryItemComboBox20.AutoHeight = false;
            this.repositoryItemComboBox20.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox20.Name = "repositoryItemComboBox20";
            // 
            // gridColumn142
            // 
            this.gridColumn142.Caption = "数量";
            this.gridColumn142.FieldName = "count";
            this.gridColumn142.Name = "gridColumn142";
            this.gridColumn142.Visible = true;
            this.gridColumn142.VisibleIndex = 4;
            this.gridColumn142.Width = 37;
            // 
            // gridColumn143
            // 
            this.gridColumn143.Caption = "成本(元/立方)";
            this.gridColumn143.FieldName = "cost";
            this.gridColumn143.Name = "gridColumn143";
            this.gridColumn143.Width = 120;
            // 
            // gridColumn144
            // 
            this.gridColumn144.Caption = "计算公式";
            this.gridColumn144.FieldName = "calc_formula";
            this.gridColumn144.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn144.Name = "gridColumn144";
            this.gridColumn144.ToolTip = "可以使用的引用变量：内空，主料";
            this.gridColumn144.Visible = true;
            this.gridColumn144.VisibleIndex = 5;
            this.gridColumn144.Width = 104;
            // 
            // gridColumn145
            // 
            this.gridColumn145.Caption = "有效条件";
            this.gridColumn145.FieldName = "enable_condition";
            this.gridColumn145.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn145.Name = "gridColumn145";
            this.gridColumn145.Visible = true;
            this.gridColumn145.VisibleIndex = 6;
            this.gridColumn145.Width = 313;
            // 
            // gridColumn146
            // 
            this.gridColumn146.Caption = "更多";
            this.gridColumn146.ColumnEdit = this.repositoryItemHyperLinkEdit7;
            this.gridColumn146.FieldName = "more";
            this.gridColumn146.Name = "gridColumn146";
            this.gridColumn146.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumn146.Visible = true;
            this.gridColumn146.VisibleIndex = 7;
            this.gridColumn146.Width = 82;
            // 
            // repositoryItemHyperLinkEdit7
            // 
            this.repositoryItemHyperLinkEdit7.AutoHeight = false;
            this.repositoryItemHyperLinkEdit7.Name = "repositoryItemHyperLinkEdit7";
            // 
            // gridColumn147
            // 
            this.gridColumn147.Caption = "参与优化";
            this.gridColumn147.ColumnEdit = this.repositoryItemCheckEdit7;
            this.gridColumn147.FieldName = "optimizerable";
            this.gridColumn147.Name = "gridColumn147";
            this.gridColumn147.Visible = true;
            this.gridColumn147.VisibleIndex = 8;
            this.gridColumn147.Width = 116;
            // 
            // repositoryItemCheckEdit7
            // 
            this.repositoryItemCheckEdit7.AutoHeight = false;
            this.repositoryItemCheckEdit7.Name = "repositoryItemCheckEdit7";
            // 
            // layoutControlGroup17
            // 
            this.layoutControlGroup17.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup17.GroupBordersVisible = false;
            this.layoutControlGroup17.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem97,
            this.layoutControlItem98,
            this.layoutControlItem99,
            this.emptySpaceItem11,
            this.layoutControlItem100,
            this.layoutControlItem101});
            this.layoutControlGroup17.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup17.Name = "Root";
            this.layoutControlGroup17.Size = new System.Drawing.Size(1157, 487);
            this.layoutControlGroup17.TextVisible = false;
            // 
            // layoutControlItem97
            // 
            this.layoutControlItem97.Control = this.gridControl5;
            this.layoutControlItem97.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem97.Name = "layoutControlItem3";
            this.layoutControlItem97.Size = new System.Drawing.Size(1137, 441);
            this.layoutControlItem97.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem97.TextVisible = false;
            // 
            // layoutControlItem98
            // 
            this.layoutControlItem98.Control = this.simpleButton15;
            this.layoutControlItem98.Location = new System.Drawing.Point(0, 441);
            this.layoutControlItem98.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem98.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem98.Name = "layoutControlItem5";
            this.layoutControlItem98.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem98.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem98.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem98.TextVisible = false;
            // 
            // layoutControlItem99
            // 
            this.layoutControlItem99.Control = this.simpleButton14;
            this.layoutControlItem99.Location = new System.Drawing.Point(100, 441);
            this.layoutControlItem99.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem99.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem99.Name = "layoutControlItem8";
            this.layoutControlItem99.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem99.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem99.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem99.TextVisible = false;
            // 
            // emptySpaceItem11
            // 
            this.emptySpaceItem11.AllowHotTrack = false;
            this.emptySpaceItem11.Location = new System.Drawing.Point(432, 441);
            this.emptySpaceItem11.Name = "emptySpaceItem4";
            this.emptySpaceItem11.Size = new System.Drawing.Size(705, 26);
            this.emptySpaceItem11.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem100
            // 
            this.layoutControlItem100.Control = this.simpleButton12;
            this.layoutControlItem100.Location = new System.Drawing.Point(316, 441);
            this.layoutControlItem100.Name = "layoutControlItem37";
            this.layoutControlItem100.Size = new System.Drawing.Size(116, 26);
            this.layoutControlItem100.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem100.TextVisible = false;
            // 
            // layoutControlItem101
            // 
            this.layoutControlItem101.Control = this.simpleButton13;
            this.layoutControlItem101.Location = new System.Drawing.Point(200, 441);
            this.layoutControlItem101.Name = "layoutControlItem38";
            this.layoutControlItem101.Size = new System.Drawing.Size(116, 26);
            this.layoutControlItem101.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem101.TextVisible = false;
            // 
            // xtraTabPage6
            // 
            this.xtraTabPage6.Controls.Add(this.layoutControl18);
            this.xtraTabPage6.Name = "xtraTabPage6";
            this.xtraTabPage6.Size = new System.Drawing.Size(1157, 487);
            this.xtraTabPage6.Text = "加工工艺";
            // 
            // layoutControl18
            // 
            this.layoutControl18.Controls.Add(this.simpleButton16);
            this.layoutControl18.Controls.Add(this.simpleButton17);
            this.layoutControl18.Controls.Add(this.simpleButton18);
            this.layoutControl18.Controls.Add(this.simpleButton19);
            this.layoutControl18.Controls.Add(this.gridControl6);
            this.layoutControl18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl18.Location = new System.Drawing.Point(0, 0);
            this.layoutControl18.Name = "layoutControl18";
            this.layoutControl18.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(532, 76, 1109, 418);
            this.layoutControl18.Root = this.layoutControlGroup18;
            this.layoutControl18.Size = new System.Drawing.Size(1157, 487);
            this.layoutControl18.TabIndex = 7;
            this.layoutControl18.Text = "layoutControl4";
            // 
            // simpleButton16
            // 
            this.simpleButton16.Location = new System.Drawing.Point(328, 453);
            this.simpleButton16.Name = "simpleButton16";
            this.simpleButton16.Size = new System.Drawing.Size(112, 22);
            this.simpleButton16.StyleController = this.layoutControl18;
            this.simpleButton16.TabIndex = 13;
            this.simpleButton16.Text = "粘贴";
            // 
            // simpleButton17
            // 
            this.simpleButton17.Location = new System.Drawing.Point(212, 453);
            this.simpleButton17.Name = "simpleButton17";
            this.simpleButton17.Size = new System.Drawing.Size(112, 22);
            this.simpleButton17.StyleController = this.layoutControl18;
            this.simpleButton17.TabIndex = 12;
            this.simpleButton17.Text = "复制";
            // 
            // simpleButton18
            // 
            this.simpleButton18.Location = new System.Drawing.Point(112, 453);
            this.simpleButton18.Name = "simpleButton18";
            this.simpleButton18.Size = new System.Drawing.Size(96, 22);
            this.simpleButton18.StyleController = this.layoutControl18;
            this.simpleButton18.TabIndex = 7;
            this.simpleButton18.Text = "删除";
            // 
            // simpleButton19
            // 
            this.simpleButton19.Location = new System.Drawing.Point(12, 453);
            this.simpleButton19.Name = "simpleButton19";
            this.simpleButton19.Size = new System.Drawing.Size(96, 22);
            this.simpleButton19.StyleController = this.layoutControl18;
            this.simpleButton19.TabIndex = 6;
            this.simpleButton19.Text = "添加";
            // 
            // gridControl6
            // 
            this.gridControl6.Location = new System.Drawing.Point(12, 12);
            this.gridControl6.MainView = this.gridView13;
            this.gridControl6.MenuManager = this.barManager2;
            this.gridControl6.Name = "gridControl6";
            this.gridControl6.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckedComboBoxEdit2});
            this.gridControl6.Size = new System.Drawing.Size(1133, 437);
            this.gridControl6.TabIndex = 5;
            this.gridControl6.ToolTipController = this.toolTipController2;
            this.gridControl6.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView13});
            // 
            // gridView13
            // 
            this.gridView13.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.gridView13.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView13.AppearancePrint.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridView13.AppearancePrint.HeaderPanel.Options.UseFont = true;
            this.gridView13.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn148,
            this.gridColumn149,
            this.gridColumn150});
            this.gridView13.GridControl = this.gridControl6;
            this.gridView13.Name = "gridView13";
            this.gridView13.OptionsCustomization.AllowFilter = false;
            this.gridView13.OptionsCustomization.AllowSort = false;
            this.gridView13.OptionsSelection.MultiSelect = true;
            this.gridView13.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gridView13.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView13.OptionsView.ShowDetailButtons = false;
            this.gridView13.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn148
            // 
            this.gridColumn148.Caption = "名称";
            this.gridColumn148.FieldName = "name";
            this.gridColumn148.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn148.Name = "gridColumn148";
            this.gridColumn148.Visible = true;
            this.gridColumn148.VisibleIndex = 1;
            this.gridColumn148.Width = 300;
            // 
            // gridColumn149
            // 
            this.gridColumn149.Caption = "位置";
            this.gridColumn149.ColumnEdit = this.repositoryItemCheckedComboBoxEdit2;
            this.gridColumn149.FieldName = "position";
            this.gridColumn149.Name = "gridColumn149";
            this.gridColumn149.Visible = true;
            this.gridColumn149.VisibleIndex = 2;
            this.gridColumn149.Width = 170;
            // 
            // repositoryItemCheckedComboBoxEdit2
            // 
            this.repositoryItemCheckedComboBoxEdit2.AutoHeight = false;
            this.repositoryItemCheckedComboBoxEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemCheckedComboBoxEdit2.Name = "repositoryItemCheckedComboBoxEdit2";
            this.repositoryItemCheckedComboBoxEdit2.SelectAllItemCaption = "(全选)";
            // 
            // gridColumn150
            // 
            this.gridColumn150.Caption = "有效条件";
            this.gridColumn150.FieldName = "enable_condition";
            this.gridColumn150.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn150.Name = "gridColumn150";
            this.gridColumn150.Visible = true;
            this.gridColumn150.VisibleIndex = 3;
            this.gridColumn150.Width = 514;
            // 
            // layoutControlGroup18
            // 
            this.layoutControlGroup18.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup18.GroupBordersVisible = false;
            this.layoutControlGroup18.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem102,
            this.layoutControlItem103,
            this.layoutControlItem104,
            this.emptySpaceItem12,
            this.layoutControlItem105,
            this.layoutControlItem106});
            this.layoutControlGroup18.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup18.Name = "Root";
            this.layoutControlGroup18.Size = new System.Drawing.Size(1157, 487);
            this.layoutControlGroup18.TextVisible = false;
            // 
            // layoutControlItem102
            // 
            this.layoutControlItem102.Control = this.gridControl6;
            this.layoutControlItem102.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem102.Name = "layoutControlItem3";
            this.layoutControlItem102.Size = new System.Drawing.Size(1137, 441);
            this.layoutControlItem102.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem102.TextVisible = false;
            // 
            // layoutControlItem103
            // 
            this.layoutControlItem103.Control = this.simpleButton19;
            this.layoutControlItem103.Location = new System.Drawing.Point(0, 441);
            this.layoutControlItem103.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem103.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem103.Name = "layoutControlItem5";
            this.layoutControlItem103.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem103.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem103.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem103.TextVisible = false;
            // 
            // layoutControlItem104
            // 
            this.layoutControlItem104.Control = this.simpleButton18;
            this.layoutControlItem104.Location = new System.Drawing.Point(100, 441);
            this.layoutControlItem104.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem104.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem104.Name = "layoutControlItem8";
            this.layoutControlItem104.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem104.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem104.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem104.TextVisible = false;
            // 
            // emptySpaceItem12
            // 
            this.emptySpaceItem12.AllowHotTrack = false;
            this.emptySpaceItem12.Location = new System.Drawing.Point(432, 441);
            this.emptySpaceItem12.Name = "emptySpaceItem4";
            this.emptySpaceItem12.Size = new System.Drawing.Size(705, 26);
            this.emptySpaceItem12.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem105
            // 
            this.layoutControlItem105.Control = this.simpleButton16;
            this.layoutControlItem105.Location = new System.Drawing.Point(316, 441);
            this.layoutControlItem105.Name = "layoutControlItem35";
            this.layoutControlItem105.Size = new System.Drawing.Size(116, 26);
            this.layoutControlItem105.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem105.TextVisible = false;
            // 
            // layoutControlItem106
            // 
            this.layoutControlItem106.Control = this.simpleButton17;
            this.layoutControlItem106.Location = new System.Drawing.Point(200, 441);
            this.layoutControlItem106.Name = "layoutControlItem36";
            this.layoutControlItem106.Size = new System.Drawing.Size(116, 26);
        }

        #endregion
    }
}
