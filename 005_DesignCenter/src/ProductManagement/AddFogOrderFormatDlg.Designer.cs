namespace DesignCenter.ProductManagement
{
    partial class AddFogOrderFormatDlg
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddFogOrderFormatDlg));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ceOnlyFrame = new DevExpress.XtraEditors.CheckEdit();
            this.ceIsRequired = new DevExpress.XtraEditors.CheckEdit();
            this.sb_ImportColor = new DevExpress.XtraEditors.SimpleButton();
            this.textEditDefaultValue_En = new DevExpress.XtraEditors.TextEdit();
            this.textEditName_En = new DevExpress.XtraEditors.TextEdit();
            this.ceIsHideForAgency = new DevExpress.XtraEditors.CheckEdit();
            this.ceIDigital = new DevExpress.XtraEditors.CheckEdit();
            this.teEnableCondition = new DevExpress.XtraEditors.TextEdit();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.sbSave = new DevExpress.XtraEditors.SimpleButton();
            this.sbDel = new DevExpress.XtraEditors.SimpleButton();
            this.sbAdd = new DevExpress.XtraEditors.SimpleButton();
            this.sbPaste = new DevExpress.XtraEditors.SimpleButton();
            this.sbCopy = new DevExpress.XtraEditors.SimpleButton();
            this.ceAllowInput = new DevExpress.XtraEditors.CheckEdit();
            this.textEditDefaultValue = new DevExpress.XtraEditors.TextEdit();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ValueEnglish = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciCopy = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPaste = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciAdd = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDelete = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciIsDigital = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAllowInput = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceOnlyFrame.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIsRequired.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDefaultValue_En.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName_En.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIsHideForAgency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIDigital.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teEnableCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAllowInput.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDefaultValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPaste)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIsDigital)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAllowInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.ceOnlyFrame);
            this.layoutControl1.Controls.Add(this.ceIsRequired);
            this.layoutControl1.Controls.Add(this.sb_ImportColor);
            this.layoutControl1.Controls.Add(this.textEditDefaultValue_En);
            this.layoutControl1.Controls.Add(this.textEditName_En);
            this.layoutControl1.Controls.Add(this.ceIsHideForAgency);
            this.layoutControl1.Controls.Add(this.ceIDigital);
            this.layoutControl1.Controls.Add(this.teEnableCondition);
            this.layoutControl1.Controls.Add(this.sbCancel);
            this.layoutControl1.Controls.Add(this.sbSave);
            this.layoutControl1.Controls.Add(this.sbDel);
            this.layoutControl1.Controls.Add(this.sbAdd);
            this.layoutControl1.Controls.Add(this.sbPaste);
            this.layoutControl1.Controls.Add(this.sbCopy);
            this.layoutControl1.Controls.Add(this.ceAllowInput);
            this.layoutControl1.Controls.Add(this.textEditDefaultValue);
            this.layoutControl1.Controls.Add(this.textEditName);
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(922, 402, 749, 482);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(771, 475);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // ceOnlyFrame
            // 
            this.ceOnlyFrame.Location = new System.Drawing.Point(635, 84);
            this.ceOnlyFrame.Name = "ceOnlyFrame";
            this.ceOnlyFrame.Properties.Caption = "只对框有效";
            this.ceOnlyFrame.Size = new System.Drawing.Size(124, 19);
            this.ceOnlyFrame.StyleController = this.layoutControl1;
            this.ceOnlyFrame.TabIndex = 21;
            // 
            // ceIsRequired
            // 
            this.ceIsRequired.Location = new System.Drawing.Point(498, 84);
            this.ceIsRequired.Name = "ceIsRequired";
            this.ceIsRequired.Properties.Caption = "是否必填";
            this.ceIsRequired.Size = new System.Drawing.Size(133, 19);
            this.ceIsRequired.StyleController = this.layoutControl1;
            this.ceIsRequired.TabIndex = 20;
            // 
            // sb_ImportColor
            // 
            this.sb_ImportColor.Image = ((System.Drawing.Image)(resources.GetObject("sb_ImportColor.Image")));
            this.sb_ImportColor.Location = new System.Drawing.Point(12, 441);
            this.sb_ImportColor.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.sb_ImportColor.Name = "sb_ImportColor";
            this.sb_ImportColor.Size = new System.Drawing.Size(96, 22);
            this.sb_ImportColor.StyleController = this.layoutControl1;
            this.sb_ImportColor.TabIndex = 19;
            this.sb_ImportColor.Text = "导入颜色";
            this.sb_ImportColor.Visible = false;
            this.sb_ImportColor.Click += new System.EventHandler(this.sb_ImportColor_Click);
            // 
            // textEditDefaultValue_En
            // 
            this.textEditDefaultValue_En.Location = new System.Drawing.Point(490, 36);
            this.textEditDefaultValue_En.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEditDefaultValue_En.Name = "textEditDefaultValue_En";
            this.textEditDefaultValue_En.Size = new System.Drawing.Size(269, 20);
            this.textEditDefaultValue_En.StyleController = this.layoutControl1;
            this.textEditDefaultValue_En.TabIndex = 18;
            // 
            // textEditName_En
            // 
            this.textEditName_En.Location = new System.Drawing.Point(87, 36);
            this.textEditName_En.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textEditName_En.Name = "textEditName_En";
            this.textEditName_En.Size = new System.Drawing.Size(324, 20);
            this.textEditName_En.StyleController = this.layoutControl1;
            this.textEditName_En.TabIndex = 17;
            // 
            // ceIsHideForAgency
            // 
            this.ceIsHideForAgency.Location = new System.Drawing.Point(12, 84);
            this.ceIsHideForAgency.Name = "ceIsHideForAgency";
            this.ceIsHideForAgency.Properties.Caption = "对经销商隐藏";
            this.ceIsHideForAgency.Size = new System.Drawing.Size(166, 19);
            this.ceIsHideForAgency.StyleController = this.layoutControl1;
            this.ceIsHideForAgency.TabIndex = 16;
            // 
            // ceIDigital
            // 
            this.ceIDigital.Location = new System.Drawing.Point(332, 84);
            this.ceIDigital.Name = "ceIDigital";
            this.ceIDigital.Properties.Caption = "纯数字";
            this.ceIDigital.Size = new System.Drawing.Size(162, 19);
            this.ceIDigital.StyleController = this.layoutControl1;
            this.ceIDigital.TabIndex = 15;
            // 
            // teEnableCondition
            // 
            this.teEnableCondition.Location = new System.Drawing.Point(87, 60);
            this.teEnableCondition.Name = "teEnableCondition";
            this.teEnableCondition.Size = new System.Drawing.Size(672, 20);
            this.teEnableCondition.StyleController = this.layoutControl1;
            this.teEnableCondition.TabIndex = 14;
            // 
            // sbCancel
            // 
            this.sbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbCancel.Image = ((System.Drawing.Image)(resources.GetObject("sbCancel.Image")));
            this.sbCancel.Location = new System.Drawing.Point(687, 441);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Size = new System.Drawing.Size(72, 22);
            this.sbCancel.StyleController = this.layoutControl1;
            this.sbCancel.TabIndex = 13;
            this.sbCancel.Text = "取消";
            this.sbCancel.Click += new System.EventHandler(this.sbCancel_Click);
            // 
            // sbSave
            // 
            this.sbSave.Image = ((System.Drawing.Image)(resources.GetObject("sbSave.Image")));
            this.sbSave.Location = new System.Drawing.Point(611, 441);
            this.sbSave.Name = "sbSave";
            this.sbSave.Size = new System.Drawing.Size(72, 22);
            this.sbSave.StyleController = this.layoutControl1;
            this.sbSave.TabIndex = 12;
            this.sbSave.Text = "保存";
            this.sbSave.Click += new System.EventHandler(this.sbSave_Click);
            // 
            // sbDel
            // 
            this.sbDel.Image = ((System.Drawing.Image)(resources.GetObject("sbDel.Image")));
            this.sbDel.Location = new System.Drawing.Point(498, 441);
            this.sbDel.Name = "sbDel";
            this.sbDel.Size = new System.Drawing.Size(72, 22);
            this.sbDel.StyleController = this.layoutControl1;
            this.sbDel.TabIndex = 11;
            this.sbDel.Text = "删除";
            this.sbDel.Click += new System.EventHandler(this.sbDel_Click);
            // 
            // sbAdd
            // 
            this.sbAdd.Image = ((System.Drawing.Image)(resources.GetObject("sbAdd.Image")));
            this.sbAdd.Location = new System.Drawing.Point(422, 441);
            this.sbAdd.Name = "sbAdd";
            this.sbAdd.Size = new System.Drawing.Size(72, 22);
            this.sbAdd.StyleController = this.layoutControl1;
            this.sbAdd.TabIndex = 10;
            this.sbAdd.Text = "添加";
            this.sbAdd.Click += new System.EventHandler(this.sbAdd_Click);
            // 
            // sbPaste
            // 
            this.sbPaste.Image = ((System.Drawing.Image)(resources.GetObject("sbPaste.Image")));
            this.sbPaste.Location = new System.Drawing.Point(332, 441);
            this.sbPaste.Name = "sbPaste";
            this.sbPaste.Size = new System.Drawing.Size(72, 22);
            this.sbPaste.StyleController = this.layoutControl1;
            this.sbPaste.TabIndex = 9;
            this.sbPaste.Text = "粘贴";
            this.sbPaste.Click += new System.EventHandler(this.sbPaste_Click);
            // 
            // sbCopy
            // 
            this.sbCopy.Image = ((System.Drawing.Image)(resources.GetObject("sbCopy.Image")));
            this.sbCopy.Location = new System.Drawing.Point(256, 441);
            this.sbCopy.Name = "sbCopy";
            this.sbCopy.Size = new System.Drawing.Size(72, 22);
            this.sbCopy.StyleController = this.layoutControl1;
            this.sbCopy.TabIndex = 8;
            this.sbCopy.Text = "复制";
            this.sbCopy.Click += new System.EventHandler(this.sbCopy_Click);
            // 
            // ceAllowInput
            // 
            this.ceAllowInput.Location = new System.Drawing.Point(182, 84);
            this.ceAllowInput.Name = "ceAllowInput";
            this.ceAllowInput.Properties.Caption = "允许输入";
            this.ceAllowInput.Size = new System.Drawing.Size(146, 19);
            this.ceAllowInput.StyleController = this.layoutControl1;
            this.ceAllowInput.TabIndex = 7;
            // 
            // textEditDefaultValue
            // 
            this.textEditDefaultValue.Location = new System.Drawing.Point(490, 12);
            this.textEditDefaultValue.Name = "textEditDefaultValue";
            this.textEditDefaultValue.Size = new System.Drawing.Size(269, 20);
            this.textEditDefaultValue.StyleController = this.layoutControl1;
            this.textEditDefaultValue.TabIndex = 6;
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(87, 12);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(324, 20);
            this.textEditName.StyleController = this.layoutControl1;
            this.textEditName.TabIndex = 5;
            this.textEditName.EditValueChanged += new System.EventHandler(this.textEditName_EditValueChanged);
            // 
            // gridControl1
            // 
            this.gridControl1.AllowDrop = true;
            this.gridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControl1.Location = new System.Drawing.Point(12, 107);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1});
            this.gridControl1.Size = new System.Drawing.Size(747, 330);
            this.gridControl1.TabIndex = 4;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnValue,
            this.ValueEnglish,
            this.gridColumnPrice,
            this.gridColumn3,
            this.gridColumn2,
            this.gridColumn4,
            this.gridColumn1});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gridView1.OptionsSelection.ResetSelectionClickOutsideCheckboxSelector = true;
            this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView1.OptionsView.RowAutoHeight = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn1, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridView1.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gridView1_RowCellClick);
            this.gridView1.RowCountChanged += new System.EventHandler(this.gridView1_RowCountChanged);
            // 
            // gridColumnValue
            // 
            this.gridColumnValue.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumnValue.AppearanceHeader.Options.UseFont = true;
            this.gridColumnValue.Caption = "值";
            this.gridColumnValue.FieldName = "Value";
            this.gridColumnValue.Name = "gridColumnValue";
            this.gridColumnValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnValue.Visible = true;
            this.gridColumnValue.VisibleIndex = 1;
            this.gridColumnValue.Width = 162;
            // 
            // ValueEnglish
            // 
            this.ValueEnglish.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.ValueEnglish.AppearanceHeader.Options.UseFont = true;
            this.ValueEnglish.Caption = "英文值(可不填)";
            this.ValueEnglish.FieldName = "ValueEnglish";
            this.ValueEnglish.Name = "ValueEnglish";
            this.ValueEnglish.Visible = true;
            this.ValueEnglish.VisibleIndex = 2;
            this.ValueEnglish.Width = 155;
            // 
            // gridColumnPrice
            // 
            this.gridColumnPrice.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumnPrice.AppearanceHeader.Options.UseFont = true;
            this.gridColumnPrice.Caption = "单价";
            this.gridColumnPrice.FieldName = "Price";
            this.gridColumnPrice.Name = "gridColumnPrice";
            this.gridColumnPrice.Visible = true;
            this.gridColumnPrice.VisibleIndex = 3;
            this.gridColumnPrice.Width = 61;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.gridColumn3.AppearanceHeader.Options.UseFont = true;
            this.gridColumn3.Caption = "图片";
            this.gridColumn3.ColumnEdit = this.repositoryItemPictureEdit1;
            this.gridColumn3.FieldName = "image";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 4;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.NullText = "无图片";
            this.repositoryItemPictureEdit1.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.gridColumn2.AppearanceHeader.Options.UseFont = true;
            this.gridColumn2.Caption = "有效条件";
            this.gridColumn2.FieldName = "Condition";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 5;
            this.gridColumn2.Width = 386;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "备注";
            this.gridColumn4.FieldName = "Note";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 6;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.gridColumn1.AppearanceHeader.Options.UseFont = true;
            this.gridColumn1.Caption = "排序";
            this.gridColumn1.FieldName = "priority";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.emptySpaceItem1,
            this.lciCopy,
            this.lciPaste,
            this.emptySpaceItem2,
            this.lciAdd,
            this.lciDelete,
            this.emptySpaceItem3,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem12,
            this.layoutControlItem6,
            this.lciIsDigital,
            this.lciAllowInput,
            this.layoutControlItem11});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(771, 475);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 95);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(751, 334);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEditName;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(403, 24);
            this.layoutControlItem2.Text = "名称：";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(72, 14);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(100, 429);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(144, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciCopy
            // 
            this.lciCopy.Control = this.sbCopy;
            this.lciCopy.Location = new System.Drawing.Point(244, 429);
            this.lciCopy.MaxSize = new System.Drawing.Size(76, 26);
            this.lciCopy.MinSize = new System.Drawing.Size(76, 26);
            this.lciCopy.Name = "lciCopy";
            this.lciCopy.Size = new System.Drawing.Size(76, 26);
            this.lciCopy.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciCopy.TextSize = new System.Drawing.Size(0, 0);
            this.lciCopy.TextVisible = false;
            // 
            // lciPaste
            // 
            this.lciPaste.Control = this.sbPaste;
            this.lciPaste.Location = new System.Drawing.Point(320, 429);
            this.lciPaste.MaxSize = new System.Drawing.Size(76, 26);
            this.lciPaste.MinSize = new System.Drawing.Size(76, 26);
            this.lciPaste.Name = "lciPaste";
            this.lciPaste.Size = new System.Drawing.Size(76, 26);
            this.lciPaste.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciPaste.TextSize = new System.Drawing.Size(0, 0);
            this.lciPaste.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(396, 429);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(14, 26);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciAdd
            // 
            this.lciAdd.Control = this.sbAdd;
            this.lciAdd.Location = new System.Drawing.Point(410, 429);
            this.lciAdd.MaxSize = new System.Drawing.Size(76, 26);
            this.lciAdd.MinSize = new System.Drawing.Size(76, 26);
            this.lciAdd.Name = "lciAdd";
            this.lciAdd.Size = new System.Drawing.Size(76, 26);
            this.lciAdd.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciAdd.TextSize = new System.Drawing.Size(0, 0);
            this.lciAdd.TextVisible = false;
            // 
            // lciDelete
            // 
            this.lciDelete.Control = this.sbDel;
            this.lciDelete.Location = new System.Drawing.Point(486, 429);
            this.lciDelete.MaxSize = new System.Drawing.Size(76, 26);
            this.lciDelete.MinSize = new System.Drawing.Size(76, 26);
            this.lciDelete.Name = "lciDelete";
            this.lciDelete.Size = new System.Drawing.Size(76, 26);
            this.lciDelete.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciDelete.TextSize = new System.Drawing.Size(0, 0);
            this.lciDelete.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(562, 429);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(37, 26);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.sbSave;
            this.layoutControlItem9.Location = new System.Drawing.Point(599, 429);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(76, 26);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(76, 26);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(76, 26);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.sbCancel;
            this.layoutControlItem10.Location = new System.Drawing.Point(675, 429);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(76, 26);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(76, 26);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(76, 26);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEditDefaultValue;
            this.layoutControlItem3.Location = new System.Drawing.Point(403, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(348, 24);
            this.layoutControlItem3.Text = "默认值：";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.teEnableCondition;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(751, 24);
            this.layoutControlItem4.Text = "有效条件：";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEditName_En;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(403, 24);
            this.layoutControlItem5.Text = "英文名称：";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.textEditDefaultValue_En;
            this.layoutControlItem7.Location = new System.Drawing.Point(403, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(348, 24);
            this.layoutControlItem7.Text = "英文默认值：";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.sb_ImportColor;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 429);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(100, 33);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(100, 20);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            this.layoutControlItem8.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.ceOnlyFrame;
            this.layoutControlItem12.Location = new System.Drawing.Point(623, 72);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(86, 23);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(128, 23);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.ceIsHideForAgency;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(98, 23);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(170, 23);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // lciIsDigital
            // 
            this.lciIsDigital.Control = this.ceIDigital;
            this.lciIsDigital.Location = new System.Drawing.Point(320, 72);
            this.lciIsDigital.MinSize = new System.Drawing.Size(62, 23);
            this.lciIsDigital.Name = "lciIsDigital";
            this.lciIsDigital.Size = new System.Drawing.Size(166, 23);
            this.lciIsDigital.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciIsDigital.TextSize = new System.Drawing.Size(0, 0);
            this.lciIsDigital.TextVisible = false;
            // 
            // lciAllowInput
            // 
            this.lciAllowInput.Control = this.ceAllowInput;
            this.lciAllowInput.Location = new System.Drawing.Point(170, 72);
            this.lciAllowInput.MinSize = new System.Drawing.Size(74, 23);
            this.lciAllowInput.Name = "lciAllowInput";
            this.lciAllowInput.Size = new System.Drawing.Size(150, 23);
            this.lciAllowInput.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciAllowInput.TextSize = new System.Drawing.Size(0, 0);
            this.lciAllowInput.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.ceIsRequired;
            this.layoutControlItem11.Location = new System.Drawing.Point(486, 72);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(86, 23);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(137, 23);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // AddFogOrderFormatDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sbCancel;
            this.ClientSize = new System.Drawing.Size(771, 475);
            this.Controls.Add(this.layoutControl1);
            this.Name = "AddFogOrderFormatDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "订单格式";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceOnlyFrame.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIsRequired.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDefaultValue_En.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName_En.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIsHideForAgency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIDigital.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teEnableCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAllowInput.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDefaultValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPaste)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIsDigital)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAllowInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnValue;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPrice;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit textEditDefaultValue;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.CheckEdit ceAllowInput;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton sbCopy;
        private DevExpress.XtraLayout.LayoutControlItem lciCopy;
        private DevExpress.XtraEditors.SimpleButton sbPaste;
        private DevExpress.XtraLayout.LayoutControlItem lciPaste;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.SimpleButton sbDel;
        private DevExpress.XtraEditors.SimpleButton sbAdd;
        private DevExpress.XtraLayout.LayoutControlItem lciAdd;
        private DevExpress.XtraLayout.LayoutControlItem lciDelete;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.SimpleButton sbCancel;
        private DevExpress.XtraEditors.SimpleButton sbSave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.CheckEdit ceIsHideForAgency;
        private DevExpress.XtraEditors.CheckEdit ceIDigital;
        private DevExpress.XtraEditors.TextEdit teEnableCondition;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.TextEdit textEditDefaultValue_En;
        private DevExpress.XtraEditors.TextEdit textEditName_En;
        private DevExpress.XtraGrid.Columns.GridColumn ValueEnglish;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.SimpleButton sb_ImportColor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraEditors.CheckEdit ceOnlyFrame;
        private DevExpress.XtraEditors.CheckEdit ceIsRequired;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem lciIsDigital;
        private DevExpress.XtraLayout.LayoutControlItem lciAllowInput;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
    }
}
