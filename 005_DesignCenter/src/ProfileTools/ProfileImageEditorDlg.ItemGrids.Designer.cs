namespace DesignCenter.ProfileTools
{
    public partial class ProfileImageEditorDlg : DevExpress.XtraEditors.XtraForm, Canvas.ICanvasOwner {

        private void InitializeComponentPart5(){
            ((System.Windows.Forms.Control)(this.btn_itempaste)).Name = "btn_itempaste";
            ((System.Windows.Forms.Control)(this.btn_itempaste)).Size = new System.Drawing.Size(131, 22);
            ((DevExpress.XtraEditors.BaseControl)(this.btn_itempaste)).StyleController = this.layoutControl1;
            ((System.Windows.Forms.Control)(this.btn_itempaste)).TabIndex = 12;
            ((System.Windows.Forms.Control)(this.btn_itempaste)).Text = "粘贴";
            ((System.Windows.Forms.Control)(this.btn_itempaste)).Click += new System.EventHandler(this.btn_itempaste_Click);
            ((System.Windows.Forms.Control)(this.btn_itemcopy)).Location = new System.Drawing.Point(213, 497);
            ((System.Windows.Forms.Control)(this.btn_itemcopy)).Name = "btn_itemcopy";
            ((System.Windows.Forms.Control)(this.btn_itemcopy)).Size = new System.Drawing.Size(108, 22);
            ((DevExpress.XtraEditors.BaseControl)(this.btn_itemcopy)).StyleController = this.layoutControl1;
            ((System.Windows.Forms.Control)(this.btn_itemcopy)).TabIndex = 11;
            ((System.Windows.Forms.Control)(this.btn_itemcopy)).Text = "复制";
            ((System.Windows.Forms.Control)(this.btn_itemcopy)).Click += new System.EventHandler(this.btn_itemcopy_Click);
            ((System.Windows.Forms.Control)(this.teBarMeterWeight)).Location = new System.Drawing.Point(102, 12);
            ((DevExpress.XtraEditors.BaseEdit)(this.teBarMeterWeight)).MenuManager = this.barManager1;
            ((System.Windows.Forms.Control)(this.teBarMeterWeight)).Name = "teBarMeterWeight";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.teBarMeterWeight.Properties)).Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.teBarMeterWeight.Properties)).Appearance.Options.UseFont = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.teBarMeterWeight.Properties)).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            ((System.Windows.Forms.Control)(this.teBarMeterWeight)).Size = new System.Drawing.Size(1083, 24);
            ((DevExpress.XtraEditors.BaseControl)(this.teBarMeterWeight)).StyleController = this.layoutControl1;
            ((System.Windows.Forms.Control)(this.teBarMeterWeight)).TabIndex = 10;
            ((System.Windows.Forms.Control)(this.sbSubAdd)).Location = new System.Drawing.Point(12, 497);
            ((System.Windows.Forms.Control)(this.sbSubAdd)).Name = "sbSubAdd";
            ((System.Windows.Forms.Control)(this.sbSubAdd)).Size = new System.Drawing.Size(96, 22);
            ((DevExpress.XtraEditors.BaseControl)(this.sbSubAdd)).StyleController = this.layoutControl1;
            ((System.Windows.Forms.Control)(this.sbSubAdd)).TabIndex = 8;
            ((System.Windows.Forms.Control)(this.sbSubAdd)).Text = "添加";
            ((System.Windows.Forms.Control)(this.sbSubAdd)).Click += new System.EventHandler(this.sbSubAdd_Click);
            ((System.Windows.Forms.Control)(this.sbSubDel)).Location = new System.Drawing.Point(112, 497);
            ((System.Windows.Forms.Control)(this.sbSubDel)).Name = "sbSubDel";
            ((System.Windows.Forms.Control)(this.sbSubDel)).Size = new System.Drawing.Size(97, 22);
            ((DevExpress.XtraEditors.BaseControl)(this.sbSubDel)).StyleController = this.layoutControl1;
            ((System.Windows.Forms.Control)(this.sbSubDel)).TabIndex = 7;
            ((System.Windows.Forms.Control)(this.sbSubDel)).Text = "删除";
            ((System.Windows.Forms.Control)(this.sbSubDel)).Click += new System.EventHandler(this.sbSubDel_Click);
            ((System.Windows.Forms.Control)(this.gcSubProfile)).Location = new System.Drawing.Point(12, 40);
            this.gcSubProfile.MainView = this.gvSubProfile;
            ((DevExpress.XtraEditors.Container.EditorContainer)(this.gcSubProfile)).MenuManager = this.barManager1;
            ((System.Windows.Forms.Control)(this.gcSubProfile)).Name = "gcSubProfile";
            ((DevExpress.XtraEditors.Container.EditorContainer)(this.gcSubProfile)).RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricbSubProfileFace,
            this.rslueSubName,
            this.repositoryItemHyperLinkEdit2,
            this.ricbSubSurfaceColor});
            ((System.Windows.Forms.Control)(this.gcSubProfile)).Size = new System.Drawing.Size(1173, 453);
            ((System.Windows.Forms.Control)(this.gcSubProfile)).TabIndex = 5;
            this.gcSubProfile.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSubProfile});
            this.gvSubProfile.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvSubProfile.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvSubProfile.AppearancePrint.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvSubProfile.AppearancePrint.HeaderPanel.Options.UseFont = true;
            ((DevExpress.XtraGrid.Views.Base.ColumnView)(this.gvSubProfile)).Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcolumnSubNameFromWh,
            this.gcolumnSubNameFromCCBar,
            this.gcolumnSubName,
            this.gcolumnSubCode,
            this.gridColumn21,
            this.gridColumn184,
            this.gcolumnSubWeight,
            this.gridColumn11,
            this.gridColumn10,
            this.gridColumn3});
            ((DevExpress.XtraGrid.Views.Base.BaseView)(this.gvSubProfile)).GridControl = this.gcSubProfile;
            ((DevExpress.XtraGrid.Views.Base.BaseView)(this.gvSubProfile)).Name = "gvSubProfile";
            this.gvSubProfile.OptionsCustomization.AllowSort = false;
            ((DevExpress.XtraGrid.Views.Base.ColumnViewOptionsSelection)(this.gvSubProfile.OptionsSelection)).MultiSelect = true;
            this.gvSubProfile.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvSubProfile.OptionsView.EnableAppearanceEvenRow = true;
            this.gvSubProfile.OptionsView.ShowDetailButtons = false;
            this.gvSubProfile.OptionsView.ShowGroupPanel = false;
            this.gvSubProfile.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.profileItem_RowCellClick);
            ((DevExpress.XtraGrid.Views.Base.ColumnView)(this.gvSubProfile)).CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvSubProfile_CellValueChanged);
            this.gcolumnSubNameFromWh.Caption = "名称";
            this.gcolumnSubNameFromWh.ColumnEdit = this.rslueSubName;
            this.gcolumnSubNameFromWh.FieldName = "wh_id";
            this.gcolumnSubNameFromWh.Name = "gcolumnSubNameFromWh";
            this.gcolumnSubNameFromWh.Width = 76;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.rslueSubName)).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(this.rslueSubName)).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.rslueSubName)).Name = "rslueSubName";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.rslueSubName)).NullText = "[请选择]";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.rslueSubName)).ReadOnly = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEditBase)(this.rslueSubName)).View = this.rslueSubView;
            this.rslueSubView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            ((DevExpress.XtraGrid.Views.Base.BaseView)(this.rslueSubView)).Name = "rslueSubView";
            this.rslueSubView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.rslueSubView.OptionsView.EnableAppearanceEvenRow = true;
            this.rslueSubView.OptionsView.ShowGroupPanel = false;
            this.gcolumnSubNameFromCCBar.Caption = "名称";
            this.gcolumnSubNameFromCCBar.ColumnEdit = this.rslueSubName;
            this.gcolumnSubNameFromCCBar.FieldName = "ccbarId";
            this.gcolumnSubNameFromCCBar.Name = "gcolumnSubNameFromCCBar";
            this.gcolumnSubNameFromCCBar.Visible = true;
            this.gcolumnSubNameFromCCBar.VisibleIndex = 1;
            this.gcolumnSubNameFromCCBar.Width = 83;
            this.gcolumnSubName.Caption = "名称";
            this.gcolumnSubName.FieldName = "name";
            this.gcolumnSubName.Name = "gcolumnSubName";
            this.gcolumnSubName.Width = 109;
            this.gcolumnSubCode.Caption = "代号";
            this.gcolumnSubCode.FieldName = "code";
            this.gcolumnSubCode.Name = "gcolumnSubCode";
            this.gcolumnSubCode.OptionsColumn.ReadOnly = true;
            this.gcolumnSubCode.Visible = true;
            this.gcolumnSubCode.VisibleIndex = 2;
            this.gcolumnSubCode.Width = 119;
            this.gridColumn21.Caption = "位置";
            this.gridColumn21.ColumnEdit = this.ricbSubProfileFace;
            this.gridColumn21.FieldName = "FaceType";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.Visible = true;
            this.gridColumn21.VisibleIndex = 3;
            this.gridColumn21.Width = 42;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.ricbSubProfileFace)).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(this.ricbSubProfileFace)).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.ricbSubProfileFace)).Name = "ricbSubProfileFace";
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(this.ricbSubProfileFace)).TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.gridColumn184.Caption = "表面处理";
            this.gridColumn184.ColumnEdit = this.ricbSubSurfaceColor;
            this.gridColumn184.FieldName = "SurfaceColor";
            this.gridColumn184.Name = "gridColumn184";
            this.gridColumn184.Visible = true;
            this.gridColumn184.VisibleIndex = 4;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.ricbSubSurfaceColor)).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(this.ricbSubSurfaceColor)).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.ricbSubSurfaceColor)).Name = "ricbSubSurfaceColor";
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(this.ricbSubSurfaceColor)).TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.gcolumnSubWeight.Caption = "米重";
            this.gcolumnSubWeight.FieldName = "meter_weight";
            this.gcolumnSubWeight.Name = "gcolumnSubWeight";
            this.gcolumnSubWeight.OptionsColumn.ReadOnly = true;
            this.gcolumnSubWeight.Visible = true;
            this.gcolumnSubWeight.VisibleIndex = 5;
            this.gcolumnSubWeight.Width = 37;
            this.gridColumn11.Caption = "成本(元/kg)";
            this.gridColumn11.FieldName = "cost";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.ReadOnly = true;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 6;
            this.gridColumn11.Width = 83;
            this.gridColumn10.Caption = "备注";
            this.gridColumn10.FieldName = "note";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 7;
            this.gridColumn10.Width = 312;
            this.gridColumn3.Caption = "截面图";
            this.gridColumn3.ColumnEdit = this.repositoryItemHyperLinkEdit2;
            this.gridColumn3.FieldName = "content";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Tag = "profile_cad";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 8;
            this.gridColumn3.Width = 48;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.repositoryItemHyperLinkEdit2)).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.repositoryItemHyperLinkEdit2)).Name = "repositoryItemHyperLinkEdit2";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.repositoryItemHyperLinkEdit2)).CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.repositoryItemHyperLinkEdit2_CustomDisplayText);
            ((DevExpress.XtraLayout.LayoutGroup)(this.layoutControlGroup1)).EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            ((DevExpress.XtraLayout.LayoutGroup)(this.layoutControlGroup1)).GroupBordersVisible = false;
            ((DevExpress.XtraLayout.Utils.BaseItemCollection)(this.layoutControlGroup1.Items)).AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem13,
            this.emptySpaceItem3,
            this.layoutControlItem15,
            this.layoutControlItem14,
            this.lciBarMeterWeight,
            this.layoutControlItem50,
            this.layoutControlItem51});
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup1)).Location = new System.Drawing.Point(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup1)).Name = "Root";
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup1)).Size = new System.Drawing.Size(1197, 531);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup1)).TextVisible = false;
            this.layoutControlItem13.Control = this.gcSubProfile;
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem13)).Location = new System.Drawing.Point(0, 28);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem13)).Name = "layoutControlItem13";
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem13)).Size = new System.Drawing.Size(1177, 457);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem13)).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem13)).TextVisible = false;
            ((DevExpress.XtraLayout.LayoutControlItem)(this.emptySpaceItem3)).AllowHotTrack = false;
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem3)).Location = new System.Drawing.Point(448, 485);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem3)).Name = "emptySpaceItem3";
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem3)).Size = new System.Drawing.Size(729, 26);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem3)).TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.Control = this.sbSubDel;
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem15)).Location = new System.Drawing.Point(100, 485);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem15)).MaxSize = new System.Drawing.Size(101, 26);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem15)).MinSize = new System.Drawing.Size(101, 26);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem15)).Name = "layoutControlItem15";
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem15)).Size = new System.Drawing.Size(101, 26);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem15)).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem15)).TextVisible = false;
            this.layoutControlItem14.Control = this.sbSubAdd;
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem14)).Location = new System.Drawing.Point(0, 485);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem14)).MaxSize = new System.Drawing.Size(100, 26);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem14)).MinSize = new System.Drawing.Size(100, 26);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem14)).Name = "layoutControlItem14";
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem14)).Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem14)).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem14)).TextVisible = false;
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.lciBarMeterWeight)).AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.lciBarMeterWeight)).AppearanceItemCaption.Options.UseFont = true;
            this.lciBarMeterWeight.Control = this.teBarMeterWeight;
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.lciBarMeterWeight)).Location = new System.Drawing.Point(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.lciBarMeterWeight)).Name = "lciBarMeterWeight";
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.lciBarMeterWeight)).Size = new System.Drawing.Size(1177, 28);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.lciBarMeterWeight)).Text = "胶条米重：";
            this.lciBarMeterWeight.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.lciBarMeterWeight)).TextSize = new System.Drawing.Size(85, 19);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.lciBarMeterWeight)).TextToControlDistance = 5;
            this.layoutControlItem50.Control = this.btn_itemcopy;
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem50)).Location = new System.Drawing.Point(201, 485);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem50)).Name = "layoutControlItem50";
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem50)).Size = new System.Drawing.Size(112, 26);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem50)).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem50)).TextVisible = false;
            this.layoutControlItem51.Control = this.btn_itempaste;
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem51)).Location = new System.Drawing.Point(313, 485);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem51)).Name = "layoutControlItem51";
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem51)).Size = new System.Drawing.Size(135, 26);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem51)).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem51)).TextVisible = false;
            ((System.Windows.Forms.Control)(this.pageAux)).Controls.Add(this.layoutControl5);
            ((System.Windows.Forms.Control)(this.pageAux)).Name = "pageAux";
            this.pageAux.Size = new System.Drawing.Size(1197, 531);
            ((System.Windows.Forms.Control)(this.pageAux)).Text = "辅料";
            ((System.Windows.Forms.Control)(this.layoutControl5)).Controls.Add(this.gcAuxProfile);
            ((System.Windows.Forms.Control)(this.layoutControl5)).Controls.Add(this.btn_paste);
            ((System.Windows.Forms.Control)(this.layoutControl5)).Controls.Add(this.btn_clip);
            ((System.Windows.Forms.Control)(this.layoutControl5)).Controls.Add(this.sbHelper);
            ((System.Windows.Forms.Control)(this.layoutControl5)).Controls.Add(this.sbAuxDel);
            ((System.Windows.Forms.Control)(this.layoutControl5)).Controls.Add(this.sbAuxAdd);
            ((System.Windows.Forms.Control)(this.layoutControl5)).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)(this.layoutControl5)).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)(this.layoutControl5)).Name = "layoutControl5";
            this.layoutControl5.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(340, 55, 733, 509);
            this.layoutControl5.Root = this.layoutControlGroup5;
            ((System.Windows.Forms.Control)(this.layoutControl5)).Size = new System.Drawing.Size(1197, 531);
            ((System.Windows.Forms.Control)(this.layoutControl5)).TabIndex = 0;
            ((System.Windows.Forms.Control)(this.layoutControl5)).Text = "layoutControl5";
            ((System.Windows.Forms.Control)(this.gcAuxProfile)).Location = new System.Drawing.Point(12, 12);
            this.gcAuxProfile.MainView = this.gvAuxProfile;
            ((DevExpress.XtraEditors.Container.EditorContainer)(this.gcAuxProfile)).MenuManager = this.barManager1;
            ((System.Windows.Forms.Control)(this.gcAuxProfile)).Name = "gcAuxProfile";
            ((DevExpress.XtraEditors.Container.EditorContainer)(this.gcAuxProfile)).RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricbAuxProfile,
            this.ricbAuxProfileFace,
            this.ricbCutAngle,
            this.rsluiAuxName,
            this.ricbSurfaceColor,
            this.repositoryItemImageEdit1,
            this.repositoryItemHyperLinkEdit1,
            this.repositoryItemCheckEdit2,
            this.rlhle_AuxMore,
            this.ccbPositionForAuxProfile});
            ((System.Windows.Forms.Control)(this.gcAuxProfile)).Size = new System.Drawing.Size(1173, 481);
            ((System.Windows.Forms.Control)(this.gcAuxProfile)).TabIndex = 4;
            ((DevExpress.XtraEditors.Container.EditorContainer)(this.gcAuxProfile)).ToolTipController = this.toolTipController1;
            this.gcAuxProfile.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAuxProfile});
            this.gvAuxProfile.Appearance.FocusedCell.BackColor = System.Drawing.Color.Transparent;
            this.gvAuxProfile.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.Transparent;
            this.gvAuxProfile.Appearance.FocusedRow.BackColor = System.Drawing.Color.LightSkyBlue;
            this.gvAuxProfile.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.LightSkyBlue;
            this.gvAuxProfile.Appearance.FocusedRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.gvAuxProfile.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvAuxProfile.Appearance.FocusedRow.Options.UseBorderColor = true;
            this.gvAuxProfile.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvAuxProfile.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvAuxProfile.Appearance.SelectedRow.BackColor = System.Drawing.Color.LightGreen;
            this.gvAuxProfile.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.LightGreen;
            this.gvAuxProfile.Appearance.SelectedRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.gvAuxProfile.AppearancePrint.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvAuxProfile.AppearancePrint.HeaderPanel.Options.UseFont = true;
            ((DevExpress.XtraGrid.Views.Base.ColumnView)(this.gvAuxProfile)).Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcFromCCBar,
            this.gcFromWh,
            this.gcolumnAuxName,
            this.gcolumnCode,
            this.gcolumn_bridgetype,
            this.gridColumn1,
            this.gridColumn22,
            this.gridColumn23,
            this.gcolumnAuxWeight,
            this.gridColumn12,
            this.gridColumn36,
            this.gridColumn6,
            this.gridColumn4,
            this.gridColumn183,
            this.gridColumn5,
            this.gridColumn7,
            this.gridColumn2,
            this.gridColumn37,
            this.gcIsWelding});
            this.gvAuxProfile.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            ((DevExpress.XtraGrid.Views.Base.BaseView)(this.gvAuxProfile)).GridControl = this.gcAuxProfile;
            ((DevExpress.XtraGrid.Views.Base.BaseView)(this.gvAuxProfile)).Name = "gvAuxProfile";
            this.gvAuxProfile.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            ((DevExpress.XtraGrid.Views.Base.ColumnViewOptionsSelection)(this.gvAuxProfile.OptionsSelection)).MultiSelect = true;
            this.gvAuxProfile.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvAuxProfile.OptionsView.EnableAppearanceEvenRow = true;
            this.gvAuxProfile.OptionsView.ShowDetailButtons = false;
            this.gvAuxProfile.OptionsView.ShowGroupPanel = false;
            this.gvAuxProfile.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.profileItem_RowCellClick);
            ((DevExpress.XtraGrid.Views.Base.ColumnView)(this.gvAuxProfile)).CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gvAuxProfile_CustomUnboundColumnData);
            ((DevExpress.XtraGrid.Views.Base.ColumnView)(this.gvAuxProfile)).CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvAuxProfile_CustomColumnDisplayText);
            ((DevExpress.XtraGrid.Views.Base.BaseView)(this.gvAuxProfile)).MouseDown += new System.Windows.Forms.MouseEventHandler(this.gvAuxProfile_MouseDown);
            ((DevExpress.XtraGrid.Views.Base.BaseView)(this.gvAuxProfile)).DoubleClick += new System.EventHandler(this.gvAuxProfile_DoubleClick);
            this.gcFromCCBar.Caption = "名称";
            this.gcFromCCBar.ColumnEdit = this.rsluiAuxName;
            this.gcFromCCBar.FieldName = "ccbarId";
            this.gcFromCCBar.Name = "gcFromCCBar";
            this.gcFromCCBar.Visible = true;
            this.gcFromCCBar.VisibleIndex = 1;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.rsluiAuxName)).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(this.rsluiAuxName)).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.rsluiAuxName)).Name = "rsluiAuxName";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.rsluiAuxName)).NullText = "[请选择]";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.rsluiAuxName)).Tag = "Aux";
            ((DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEditBase)(this.rsluiAuxName)).View = this.rsluiAuxNameView;
            this.rsluiAuxNameView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            ((DevExpress.XtraGrid.Views.Base.BaseView)(this.rsluiAuxNameView)).Name = "rsluiAuxNameView";
            this.rsluiAuxNameView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.rsluiAuxNameView.OptionsView.ShowGroupPanel = false;
            this.gcFromWh.Caption = "名称";
            this.gcFromWh.ColumnEdit = this.rsluiAuxName;
            this.gcFromWh.FieldName = "wh_id";
            this.gcFromWh.Name = "gcFromWh";
            this.gcFromWh.Width = 95;
            this.gcolumnAuxName.Caption = "名称";
            this.gcolumnAuxName.FieldName = "name";
            this.gcolumnAuxName.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gcolumnAuxName.Name = "gcolumnAuxName";
            this.gcolumnAuxName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gcolumnAuxName.Width = 81;
            this.gcolumnCode.Caption = "代号";
            this.gcolumnCode.FieldName = "code";
            this.gcolumnCode.Name = "gcolumnCode";
            this.gcolumnCode.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gcolumnCode.OptionsColumn.ReadOnly = true;
            this.gcolumnCode.Visible = true;
            this.gcolumnCode.VisibleIndex = 2;
            this.gcolumnCode.Width = 71;
            this.gcolumn_bridgetype.Caption = "材料类型";
            this.gcolumn_bridgetype.ColumnEdit = this.ricbAuxProfile;
            this.gcolumn_bridgetype.FieldName = "BridgeCutType";
            this.gcolumn_bridgetype.Name = "gcolumn_bridgetype";
            this.gcolumn_bridgetype.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcolumn_bridgetype.Visible = true;
            this.gcolumn_bridgetype.VisibleIndex = 3;
            this.gcolumn_bridgetype.Width = 72;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.ricbAuxProfile)).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(this.ricbAuxProfile)).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.ricbAuxProfile)).Name = "ricbAuxProfile";
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(this.ricbAuxProfile)).TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricbAuxProfile.SelectedValueChanged += new System.EventHandler(this.ricbAuxProfile_SelectedValueChanged);
            this.gridColumn1.Caption = "表面处理";
            this.gridColumn1.ColumnEdit = this.ricbSurfaceColor;
            this.gridColumn1.FieldName = "SurfaceColor";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.Width = 90;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.ricbSurfaceColor)).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(this.ricbSurfaceColor)).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.ricbSurfaceColor)).Name = "ricbSurfaceColor";
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(this.ricbSurfaceColor)).TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.gridColumn22.Caption = "位置";
            this.gridColumn22.ColumnEdit = this.ricbAuxProfileFace;
            this.gridColumn22.FieldName = "FaceType";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn22.Visible = true;
            this.gridColumn22.VisibleIndex = 4;
            this.gridColumn22.Width = 45;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.ricbAuxProfileFace)).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(this.ricbAuxProfileFace)).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.ricbAuxProfileFace)).Name = "ricbAuxProfileFace";
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(this.ricbAuxProfileFace)).TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.gridColumn23.Caption = "切角";
            this.gridColumn23.ColumnEdit = this.ricbCutAngle;
            this.gridColumn23.FieldName = "cut_angle";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 5;
            this.gridColumn23.Width = 55;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.ricbCutAngle)).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(this.ricbCutAngle)).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.ricbCutAngle)).Name = "ricbCutAngle";
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(this.ricbCutAngle)).TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.gcolumnAuxWeight.Caption = "米重";
            this.gcolumnAuxWeight.FieldName = "meter_weight";
            this.gcolumnAuxWeight.Name = "gcolumnAuxWeight";
            this.gcolumnAuxWeight.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gcolumnAuxWeight.Width = 39;
            this.gridColumn12.Caption = "成本(元/kg)";
            this.gridColumn12.FieldName = "cost";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn12.Width = 90;
            this.gridColumn36.Caption = "玻璃插入量";
            this.gridColumn36.FieldName = "glass_insert";
            this.gridColumn36.Name = "gridColumn36";
            this.gridColumn36.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn36.Width = 90;
            this.gridColumn6.Caption = "数量";
            this.gridColumn6.FieldName = "count";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 6;
            this.gridColumn6.Width = 55;
            this.gridColumn4.Caption = "计算公式";
            this.gridColumn4.FieldName = "calc_formula";
            this.gridColumn4.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn4.ToolTip = "可以使用的引用变量：内空，主料";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 7;
            this.gridColumn4.Width = 100;
            this.gridColumn183.Caption = "定位";
            this.gridColumn183.ColumnEdit = this.ccbPositionForAuxProfile;
            this.gridColumn183.FieldName = "position";
            this.gridColumn183.Name = "gridColumn183";
            this.gridColumn183.Visible = true;
            this.gridColumn183.VisibleIndex = 8;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.ccbPositionForAuxProfile)).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(this.ccbPositionForAuxProfile)).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.ccbPositionForAuxProfile)).Name = "ccbPositionForAuxProfile";
            this.ccbPositionForAuxProfile.SelectAllItemCaption = "(全选)";
            this.gridColumn5.Caption = "有效条件";
            this.gridColumn5.FieldName = "others";
            this.gridColumn5.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 9;
            this.gridColumn5.Width = 300;
            this.gridColumn7.Caption = "参与优化";
            this.gridColumn7.ColumnEdit = this.repositoryItemCheckEdit2;
            this.gridColumn7.FieldName = "optimizerable";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn7.Width = 57;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.repositoryItemCheckEdit2)).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.repositoryItemCheckEdit2)).Name = "repositoryItemCheckEdit2";
            this.gridColumn2.Caption = "截面图";
            this.gridColumn2.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.gridColumn2.FieldName = "content";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn2.Tag = "profile_cad";
            this.gridColumn2.Width = 51;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.repositoryItemHyperLinkEdit1)).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.repositoryItemHyperLinkEdit1)).Name = "repositoryItemHyperLinkEdit1";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.repositoryItemHyperLinkEdit1)).CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.repositoryItemHyperLinkEdit1_CustomDisplayText);
            this.gridColumn37.Caption = "更多";
            this.gridColumn37.ColumnEdit = this.rlhle_AuxMore;
            this.gridColumn37.FieldName = "more";
            this.gridColumn37.Name = "gridColumn37";
            this.gridColumn37.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.gridColumn37.Visible = true;
            this.gridColumn37.VisibleIndex = 10;
            this.gridColumn37.Width = 33;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.rlhle_AuxMore)).AutoHeight = false;
            this.rlhle_AuxMore.Caption = "更多";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.rlhle_AuxMore)).Name = "rlhle_AuxMore";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.rlhle_AuxMore)).Click += new System.EventHandler(this.rihle_auxMore_Click);
            this.gcIsWelding.Caption = "是否整焊";
            this.gcIsWelding.FieldName = "is_welding";
            this.gcIsWelding.Name = "gcIsWelding";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.repositoryItemImageEdit1)).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(this.repositoryItemImageEdit1)).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.repositoryItemImageEdit1)).Name = "repositoryItemImageEdit1";
            ((System.Windows.Forms.Control)(this.btn_paste)).Location = new System.Drawing.Point(334, 497);
            ((System.Windows.Forms.Control)(this.btn_paste)).MaximumSize = new System.Drawing.Size(100, 0);
            ((System.Windows.Forms.Control)(this.btn_paste)).Name = "btn_paste";
            ((System.Windows.Forms.Control)(this.btn_paste)).Size = new System.Drawing.Size(100, 22);
            ((DevExpress.XtraEditors.BaseControl)(this.btn_paste)).StyleController = this.layoutControl5;
            ((System.Windows.Forms.Control)(this.btn_paste)).TabIndex = 9;
            ((System.Windows.Forms.Control)(this.btn_paste)).Text = "粘贴";
            ((System.Windows.Forms.Control)(this.btn_paste)).Click += new System.EventHandler(this.btn_paste_Click);
            ((System.Windows.Forms.Control)(this.btn_clip)).Location = new System.Drawing.Point(213, 497);
            ((System.Windows.Forms.Control)(this.btn_clip)).Name = "btn_clip";
            ((System.Windows.Forms.Control)(this.btn_clip)).Size = new System.Drawing.Size(117, 22);
            ((DevExpress.XtraEditors.BaseControl)(this.btn_clip)).StyleController = this.layoutControl5;
            ((System.Windows.Forms.Control)(this.btn_clip)).TabIndex = 8;
            ((System.Windows.Forms.Control)(this.btn_clip)).Text = "复制";
            ((System.Windows.Forms.Control)(this.btn_clip)).Click += new System.EventHandler(this.btn_clip_Click);
            ((System.Windows.Forms.Control)(this.sbHelper)).Location = new System.Drawing.Point(1085, 497);
            ((System.Windows.Forms.Control)(this.sbHelper)).MaximumSize = new System.Drawing.Size(100, 0);
            ((System.Windows.Forms.Control)(this.sbHelper)).MinimumSize = new System.Drawing.Size(100, 0);
            ((System.Windows.Forms.Control)(this.sbHelper)).Name = "sbHelper";
            ((System.Windows.Forms.Control)(this.sbHelper)).Size = new System.Drawing.Size(100, 22);
            ((DevExpress.XtraEditors.BaseControl)(this.sbHelper)).StyleController = this.layoutControl5;
            ((System.Windows.Forms.Control)(this.sbHelper)).TabIndex = 7;
            ((System.Windows.Forms.Control)(this.sbHelper)).Text = "帮助";
            ((System.Windows.Forms.Control)(this.sbHelper)).Click += new System.EventHandler(this.sbHelper_Click);
            ((System.Windows.Forms.Control)(this.sbAuxDel)).Location = new System.Drawing.Point(112, 497);
            ((System.Windows.Forms.Control)(this.sbAuxDel)).Name = "sbAuxDel";
            ((System.Windows.Forms.Control)(this.sbAuxDel)).Size = new System.Drawing.Size(97, 22);
            ((DevExpress.XtraEditors.BaseControl)(this.sbAuxDel)).StyleController = this.layoutControl5;
            ((System.Windows.Forms.Control)(this.sbAuxDel)).TabIndex = 6;
            ((System.Windows.Forms.Control)(this.sbAuxDel)).Text = "删除";
            ((System.Windows.Forms.Control)(this.sbAuxDel)).Click += new System.EventHandler(this.sbAuxDel_Click);
            ((System.Windows.Forms.Control)(this.sbAuxAdd)).Location = new System.Drawing.Point(12, 497);
            ((System.Windows.Forms.Control)(this.sbAuxAdd)).Name = "sbAuxAdd";
            ((System.Windows.Forms.Control)(this.sbAuxAdd)).Size = new System.Drawing.Size(96, 22);
            ((DevExpress.XtraEditors.BaseControl)(this.sbAuxAdd)).StyleController = this.layoutControl5;
            ((System.Windows.Forms.Control)(this.sbAuxAdd)).TabIndex = 5;
            ((System.Windows.Forms.Control)(this.sbAuxAdd)).Text = "添加";
            ((System.Windows.Forms.Control)(this.sbAuxAdd)).Click += new System.EventHandler(this.sbAuxAdd_Click);
            ((DevExpress.XtraLayout.LayoutGroup)(this.layoutControlGroup5)).EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            ((DevExpress.XtraLayout.LayoutGroup)(this.layoutControlGroup5)).GroupBordersVisible = false;
            ((DevExpress.XtraLayout.Utils.BaseItemCollection)(this.layoutControlGroup5.Items)).AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem20,
            this.layoutControlItem26,
            this.layoutControlItem27,
            this.layoutControlItem16,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.emptySpaceItem2});
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup5)).Location = new System.Drawing.Point(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup5)).Name = "Root";
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup5)).Size = new System.Drawing.Size(1197, 531);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlGroup5)).TextVisible = false;
            this.layoutControlItem20.Control = this.gcAuxProfile;
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem20)).Location = new System.Drawing.Point(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem20)).Name = "layoutControlItem20";
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem20)).Size = new System.Drawing.Size(1177, 485);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem20)).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem20)).TextVisible = false;
            this.layoutControlItem26.Control = this.sbAuxAdd;
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem26)).Location = new System.Drawing.Point(0, 485);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem26)).MaxSize = new System.Drawing.Size(100, 26);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem26)).MinSize = new System.Drawing.Size(100, 26);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem26)).Name = "layoutControlItem26";
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem26)).Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem26.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem26)).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem26)).TextVisible = false;
            this.layoutControlItem27.Control = this.sbAuxDel;
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem27)).Location = new System.Drawing.Point(100, 485);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem27)).MaxSize = new System.Drawing.Size(101, 26);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem27)).MinSize = new System.Drawing.Size(101, 26);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem27)).Name = "layoutControlItem27";
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem27)).Size = new System.Drawing.Size(101, 26);
            this.layoutControlItem27.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem27)).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem27)).TextVisible = false;
            this.layoutControlItem16.Control = this.sbHelper;
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem16)).Location = new System.Drawing.Point(1073, 485);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem16)).Name = "layoutControlItem16";
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem16)).Size = new System.Drawing.Size(104, 26);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem16)).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem16)).TextVisible = false;
            this.layoutControlItem6.Control = this.btn_clip;
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem6)).Location = new System.Drawing.Point(201, 485);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem6)).Name = "layoutControlItem6";
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem6)).Size = new System.Drawing.Size(121, 26);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem6)).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem6)).TextVisible = false;
            this.layoutControlItem7.Control = this.btn_paste;
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem7)).Location = new System.Drawing.Point(322, 485);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem7)).Name = "layoutControlItem7";
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem7)).Size = new System.Drawing.Size(104, 26);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem7)).TextSize = new System.Drawing.Size(0, 0);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.layoutControlItem7)).TextVisible = false;
            ((DevExpress.XtraLayout.LayoutControlItem)(this.emptySpaceItem2)).AllowHotTrack = false;
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem2)).Location = new System.Drawing.Point(426, 485);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem2)).Name = "emptySpaceItem2";
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem2)).Size = new System.Drawing.Size(647, 26);
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.emptySpaceItem2)).TextSize = new System.Drawing.Size(0, 0);
            ((System.Windows.Forms.Control)(this.pageWood)).Controls.Add(this.layoutControl3);
            ((System.Windows.Forms.Control)(this.pageWood)).Name = "pageWood";
            this.pageWood.Size = new System.Drawing.Size(1197, 531);
            ((System.Windows.Forms.Control)(this.pageWood)).Text = "木料";
            ((System.Windows.Forms.Control)(this.layoutControl3)).Controls.Add(this.btnWoodPaste);
            ((System.Windows.Forms.Control)(this.layoutControl3)).Controls.Add(this.btnWoodCopy);
            ((System.Windows.Forms.Control)(this.layoutControl3)).Controls.Add(this.sbWoodDel);
            ((System.Windows.Forms.Control)(this.layoutControl3)).Controls.Add(this.sbWoodAdd);
            ((System.Windows.Forms.Control)(this.layoutControl3)).Controls.Add(this.gcWood);
            ((System.Windows.Forms.Control)(this.layoutControl3)).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)(this.layoutControl3)).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)(this.layoutControl3)).Name = "layoutControl3";
            this.layoutControl3.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(340, 180, 1231, 319);
            this.layoutControl3.Root = this.layoutControlGroup3;
            ((System.Windows.Forms.Control)(this.layoutControl3)).Size = new System.Drawing.Size(1197, 531);
            ((System.Windows.Forms.Control)(this.layoutControl3)).TabIndex = 6;
            ((System.Windows.Forms.Control)(this.layoutControl3)).Text = "layoutControl3";
            ((System.Windows.Forms.Control)(this.btnWoodPaste)).Location = new System.Drawing.Point(333, 497);
            ((System.Windows.Forms.Control)(this.btnWoodPaste)).Name = "btnWoodPaste";
            ((System.Windows.Forms.Control)(this.btnWoodPaste)).Size = new System.Drawing.Size(117, 22);
            ((DevExpress.XtraEditors.BaseControl)(this.btnWoodPaste)).StyleController = this.layoutControl3;
            ((System.Windows.Forms.Control)(this.btnWoodPaste)).TabIndex = 13;
            ((System.Windows.Forms.Control)(this.btnWoodPaste)).Text = "粘贴";
            ((System.Windows.Forms.Control)(this.btnWoodPaste)).Click += new System.EventHandler(this.btnWoodPaste_Click);
            ((System.Windows.Forms.Control)(this.btnWoodCopy)).Location = new System.Drawing.Point(212, 497);
            ((System.Windows.Forms.Control)(this.btnWoodCopy)).Name = "btnWoodCopy";
            ((System.Windows.Forms.Control)(this.btnWoodCopy)).Size = new System.Drawing.Size(117, 22);
            ((DevExpress.XtraEditors.BaseControl)(this.btnWoodCopy)).StyleController = this.layoutControl3;
            ((System.Windows.Forms.Control)(this.btnWoodCopy)).TabIndex = 12;
            ((System.Windows.Forms.Control)(this.btnWoodCopy)).Text = "复制";
            ((System.Windows.Forms.Control)(this.btnWoodCopy)).Click += new System.EventHandler(this.btnWoodCopy_Click);
            ((System.Windows.Forms.Control)(this.sbWoodDel)).Location = new System.Drawing.Point(112, 497);
            ((System.Windows.Forms.Control)(this.sbWoodDel)).Name = "sbWoodDel";
            ((System.Windows.Forms.Control)(this.sbWoodDel)).Size = new System.Drawing.Size(96, 22);
            ((DevExpress.XtraEditors.BaseControl)(this.sbWoodDel)).StyleController = this.layoutControl3;
            ((System.Windows.Forms.Control)(this.sbWoodDel)).TabIndex = 7;
            ((System.Windows.Forms.Control)(this.sbWoodDel)).Text = "删除";
            ((System.Windows.Forms.Control)(this.sbWoodDel)).Click += new System.EventHandler(this.sbWoodDel_Click);
            ((System.Windows.Forms.Control)(this.sbWoodAdd)).Location = new System.Drawing.Point(12, 497);
            ((System.Windows.Forms.Control)(this.sbWoodAdd)).Name = "sbWoodAdd";
            ((System.Windows.Forms.Control)(this.sbWoodAdd)).Size = new System.Drawing.Size(96, 22);
            ((DevExpress.XtraEditors.BaseControl)(this.sbWoodAdd)).StyleController = this.layoutControl3;
            ((System.Windows.Forms.Control)(this.sbWoodAdd)).TabIndex = 6;
            ((System.Windows.Forms.Control)(this.sbWoodAdd)).Text = "添加";
            ((System.Windows.Forms.Control)(this.sbWoodAdd)).Click += new System.EventHandler(this.sbWoodAdd_Click);
            ((System.Windows.Forms.Control)(this.gcWood)).Location = new System.Drawing.Point(12, 12);
            this.gcWood.MainView = this.gvWood;
            ((DevExpress.XtraEditors.Container.EditorContainer)(this.gcWood)).MenuManager = this.barManager1;
            ((System.Windows.Forms.Control)(this.gcWood)).Name = "gcWood";
            ((DevExpress.XtraEditors.Container.EditorContainer)(this.gcWood)).RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricbWoodProfile,
            this.ricbWoodCutAngle,
            this.repositoryItemCheckEdit3,
            this.rlhle_woodMore,
            this.rsluiWoodName});
            ((System.Windows.Forms.Control)(this.gcWood)).Size = new System.Drawing.Size(1173, 481);
            ((System.Windows.Forms.Control)(this.gcWood)).TabIndex = 5;
            ((DevExpress.XtraEditors.Container.EditorContainer)(this.gcWood)).ToolTipController = this.toolTipController1;
            this.gcWood.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvWood});
            this.gvWood.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.gvWood.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvWood.AppearancePrint.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gvWood.AppearancePrint.HeaderPanel.Options.UseFont = true;
            ((DevExpress.XtraGrid.Views.Base.ColumnView)(this.gvWood)).Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnWood,
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn27,
            this.gridColumn19,
            this.gridColumn17,
            this.gridColumn18,
            this.gridColumn20,
            this.gridColumn185,
            this.gridColumn40,
            this.gridColumn8});
            ((DevExpress.XtraGrid.Views.Base.BaseView)(this.gvWood)).GridControl = this.gcWood;
            ((DevExpress.XtraGrid.Views.Base.BaseView)(this.gvWood)).Name = "gvWood";
            this.gvWood.OptionsCustomization.AllowFilter = false;
            this.gvWood.OptionsCustomization.AllowSort = false;
            ((DevExpress.XtraGrid.Views.Base.ColumnViewOptionsSelection)(this.gvWood.OptionsSelection)).MultiSelect = true;
            this.gvWood.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gvWood.OptionsView.EnableAppearanceEvenRow = true;
            this.gvWood.OptionsView.ShowDetailButtons = false;
            this.gvWood.OptionsView.ShowGroupPanel = false;
            ((DevExpress.XtraGrid.Views.Base.BaseView)(this.gvWood)).SynchronizeClones = false;
            ((DevExpress.XtraGrid.Views.Base.ColumnView)(this.gvWood)).CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gvAuxProfile_CustomUnboundColumnData);
            this.gridColumnWood.Caption = "名称";
            this.gridColumnWood.ColumnEdit = this.rsluiWoodName;
            this.gridColumnWood.FieldName = "ccbarId";
            this.gridColumnWood.Name = "gridColumnWood";
            this.gridColumnWood.Visible = true;
            this.gridColumnWood.VisibleIndex = 1;
            this.gridColumnWood.Width = 85;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.rsluiWoodName)).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(this.rsluiWoodName)).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.rsluiWoodName)).Name = "rsluiWoodName";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.rsluiWoodName)).NullText = "[请选择]";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.rsluiWoodName)).Tag = "Wood";
            ((DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEditBase)(this.rsluiWoodName)).View = this.rsluiWoodNameView;
            this.rsluiWoodNameView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            ((DevExpress.XtraGrid.Views.Base.BaseView)(this.rsluiWoodNameView)).Name = "rsluiWoodNameView";
            this.rsluiWoodNameView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.rsluiWoodNameView.OptionsView.ShowGroupPanel = false;
            this.gridColumn13.Caption = "名称";
            this.gridColumn13.FieldName = "name";
            this.gridColumn13.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Width = 114;
            this.gridColumn14.Caption = "代号";
            this.gridColumn14.FieldName = "code";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.OptionsColumn.ReadOnly = true;
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 2;
            this.gridColumn14.Width = 104;
            this.gridColumn15.Caption = "材料类型";
            this.gridColumn15.ColumnEdit = this.ricbWoodProfile;
            this.gridColumn15.FieldName = "BridgeCutType";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Width = 84;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.ricbWoodProfile)).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(this.ricbWoodProfile)).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.ricbWoodProfile)).Name = "ricbWoodProfile";
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(this.ricbWoodProfile)).TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.gridColumn16.Caption = "截面积";
            this.gridColumn16.FieldName = "meter_weight";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Width = 57;
            this.gridColumn27.Caption = "切角";
            this.gridColumn27.ColumnEdit = this.ricbWoodCutAngle;
            this.gridColumn27.FieldName = "cut_angle";
            this.gridColumn27.Name = "gridColumn27";
            this.gridColumn27.Visible = true;
            this.gridColumn27.VisibleIndex = 3;
            this.gridColumn27.Width = 59;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.ricbWoodCutAngle)).AutoHeight = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(this.ricbWoodCutAngle)).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.ricbWoodCutAngle)).Name = "ricbWoodCutAngle";
            this.gridColumn19.Caption = "数量";
            this.gridColumn19.FieldName = "count";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 4;
            this.gridColumn19.Width = 42;
            this.gridColumn17.Caption = "成本(元/立方)";
            this.gridColumn17.FieldName = "cost";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.Width = 120;
            this.gridColumn18.Caption = "计算公式";
        }
    }
}
