namespace Canvas.UiTools
{
    partial class OutitemMoneyPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutitemMoneyPanel));
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc_count = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.sbAutoRun = new DevExpress.XtraEditors.SimpleButton();
            this.sbOK = new DevExpress.XtraEditors.SimpleButton();
            this.sbDel = new DevExpress.XtraEditors.SimpleButton();
            this.sbAdd = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciAdd = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAutoRun = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.teRebate = new DevExpress.XtraEditors.TextEdit();
            this.labelInfo = new System.Windows.Forms.Label();
            this.textBoxDiscount = new System.Windows.Forms.TextBox();
            this.textBoxArea = new System.Windows.Forms.TextBox();
            this.textBoxTotalBefore = new System.Windows.Forms.TextBox();
            this.textBoxDiscountNote = new System.Windows.Forms.TextBox();
            this.textBoxTotalAfter = new System.Windows.Forms.TextBox();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.label_currency_rate = new DevExpress.XtraEditors.LabelControl();
            this.lci_currency = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAutoRun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teRebate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_currency)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(5, 32);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(646, 338);
            this.gridControl.TabIndex = 1;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.gridView.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.name,
            this.gridColumn5,
            this.gc_price,
            this.gc_count,
            this.gridColumn7,
            this.gridColumn6,
            this.gridColumn3,
            this.gridColumn4});
            this.gridView.GridControl = this.gridControl;
            this.gridView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.None, "money", null, "合计：")});
            this.gridView.Name = "gridView";
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            // 
            // name
            // 
            this.name.Caption = "名称";
            this.name.FieldName = "name";
            this.name.Name = "name";
            this.name.Visible = true;
            this.name.VisibleIndex = 0;
            this.name.Width = 139;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "计算式";
            this.gridColumn5.FieldName = "tip";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 1;
            this.gridColumn5.Width = 139;
            // 
            // gc_price
            // 
            this.gc_price.Caption = "单价";
            this.gc_price.DisplayFormat.FormatString = "0.#####";
            this.gc_price.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc_price.FieldName = "price";
            this.gc_price.Name = "gc_price";
            this.gc_price.Visible = true;
            this.gc_price.VisibleIndex = 3;
            this.gc_price.Width = 43;
            // 
            // gc_count
            // 
            this.gc_count.Caption = "数量";
            this.gc_count.DisplayFormat.FormatString = "0.#####";
            this.gc_count.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc_count.FieldName = "quantity";
            this.gc_count.Name = "gc_count";
            this.gc_count.Visible = true;
            this.gc_count.VisibleIndex = 5;
            this.gc_count.Width = 48;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "单位";
            this.gridColumn7.FieldName = "unit";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 4;
            this.gridColumn7.Width = 40;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "折扣";
            this.gridColumn6.FieldName = "discount";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 2;
            this.gridColumn6.Width = 51;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "金额";
            this.gridColumn3.DisplayFormat.FormatString = "0.##";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn3.FieldName = "money";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.OptionsColumn.ReadOnly = true;
            this.gridColumn3.UnboundExpression = "price*quantity*discount*0.1";
            this.gridColumn3.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 6;
            this.gridColumn3.Width = 71;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "备注";
            this.gridColumn4.FieldName = "note";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 7;
            this.gridColumn4.Width = 97;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.sbAutoRun);
            this.layoutControl1.Controls.Add(this.sbOK);
            this.layoutControl1.Controls.Add(this.sbDel);
            this.layoutControl1.Controls.Add(this.sbAdd);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl1.Location = new System.Drawing.Point(5, 5);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(5);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(322, 229, 459, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(646, 27);
            this.layoutControl1.TabIndex = 2;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // sbAutoRun
            // 
            this.sbAutoRun.Image = ((System.Drawing.Image)(resources.GetObject("sbAutoRun.Image")));
            this.sbAutoRun.Location = new System.Drawing.Point(152, 2);
            this.sbAutoRun.Name = "sbAutoRun";
            this.sbAutoRun.Size = new System.Drawing.Size(79, 22);
            this.sbAutoRun.StyleController = this.layoutControl1;
            this.sbAutoRun.TabIndex = 8;
            this.sbAutoRun.Text = "自动报价";
            this.sbAutoRun.Click += new System.EventHandler(this.sbAutoRun_Click);
            // 
            // sbOK
            // 
            this.sbOK.Image = ((System.Drawing.Image)(resources.GetObject("sbOK.Image")));
            this.sbOK.Location = new System.Drawing.Point(235, 2);
            this.sbOK.Name = "sbOK";
            this.sbOK.Size = new System.Drawing.Size(70, 22);
            this.sbOK.StyleController = this.layoutControl1;
            this.sbOK.TabIndex = 7;
            this.sbOK.Text = "保存";
            this.sbOK.Click += new System.EventHandler(this.sbOK_Click);
            // 
            // sbDel
            // 
            this.sbDel.Image = ((System.Drawing.Image)(resources.GetObject("sbDel.Image")));
            this.sbDel.Location = new System.Drawing.Point(77, 2);
            this.sbDel.Name = "sbDel";
            this.sbDel.Size = new System.Drawing.Size(71, 22);
            this.sbDel.StyleController = this.layoutControl1;
            this.sbDel.TabIndex = 6;
            this.sbDel.Text = "删除";
            this.sbDel.Click += new System.EventHandler(this.sbDel_Click);
            // 
            // sbAdd
            // 
            this.sbAdd.Image = ((System.Drawing.Image)(resources.GetObject("sbAdd.Image")));
            this.sbAdd.Location = new System.Drawing.Point(2, 2);
            this.sbAdd.Name = "sbAdd";
            this.sbAdd.Size = new System.Drawing.Size(71, 22);
            this.sbAdd.StyleController = this.layoutControl1;
            this.sbAdd.TabIndex = 6;
            this.sbAdd.Text = "添加行";
            this.sbAdd.Click += new System.EventHandler(this.sbAdd_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciAdd,
            this.lciDel,
            this.lciOK,
            this.lciAutoRun,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(646, 27);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciAdd
            // 
            this.lciAdd.Control = this.sbAdd;
            this.lciAdd.Location = new System.Drawing.Point(0, 0);
            this.lciAdd.MaxSize = new System.Drawing.Size(75, 26);
            this.lciAdd.MinSize = new System.Drawing.Size(75, 26);
            this.lciAdd.Name = "lciAdd";
            this.lciAdd.Size = new System.Drawing.Size(75, 27);
            this.lciAdd.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciAdd.TextSize = new System.Drawing.Size(0, 0);
            this.lciAdd.TextVisible = false;
            // 
            // lciDel
            // 
            this.lciDel.Control = this.sbDel;
            this.lciDel.Location = new System.Drawing.Point(75, 0);
            this.lciDel.MaxSize = new System.Drawing.Size(75, 26);
            this.lciDel.MinSize = new System.Drawing.Size(75, 26);
            this.lciDel.Name = "lciDel";
            this.lciDel.Size = new System.Drawing.Size(75, 27);
            this.lciDel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciDel.TextSize = new System.Drawing.Size(0, 0);
            this.lciDel.TextVisible = false;
            // 
            // lciOK
            // 
            this.lciOK.Control = this.sbOK;
            this.lciOK.Location = new System.Drawing.Point(233, 0);
            this.lciOK.Name = "lciOK";
            this.lciOK.Size = new System.Drawing.Size(74, 27);
            this.lciOK.TextSize = new System.Drawing.Size(0, 0);
            this.lciOK.TextVisible = false;
            // 
            // lciAutoRun
            // 
            this.lciAutoRun.Control = this.sbAutoRun;
            this.lciAutoRun.Location = new System.Drawing.Point(150, 0);
            this.lciAutoRun.Name = "lciAutoRun";
            this.lciAutoRun.Size = new System.Drawing.Size(83, 27);
            this.lciAutoRun.TextSize = new System.Drawing.Size(0, 0);
            this.lciAutoRun.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(307, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(339, 27);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.label_currency_rate);
            this.layoutControl2.Controls.Add(this.teRebate);
            this.layoutControl2.Controls.Add(this.labelInfo);
            this.layoutControl2.Controls.Add(this.textBoxDiscount);
            this.layoutControl2.Controls.Add(this.textBoxArea);
            this.layoutControl2.Controls.Add(this.textBoxTotalBefore);
            this.layoutControl2.Controls.Add(this.textBoxDiscountNote);
            this.layoutControl2.Controls.Add(this.textBoxTotalAfter);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.layoutControl2.Location = new System.Drawing.Point(5, 370);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(646, 76);
            this.layoutControl2.TabIndex = 3;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // teRebate
            // 
            this.teRebate.Location = new System.Drawing.Point(77, 50);
            this.teRebate.Name = "teRebate";
            this.teRebate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.teRebate.Properties.Appearance.Options.UseFont = true;
            this.teRebate.Size = new System.Drawing.Size(161, 24);
            this.teRebate.StyleController = this.layoutControl2;
            this.teRebate.TabIndex = 13;
            // 
            // labelInfo
            // 
            this.labelInfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelInfo.ForeColor = System.Drawing.Color.Red;
            this.labelInfo.Location = new System.Drawing.Point(384, 50);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(260, 24);
            this.labelInfo.TabIndex = 12;
            // 
            // textBoxDiscount
            // 
            this.textBoxDiscount.Location = new System.Drawing.Point(317, 2);
            this.textBoxDiscount.Name = "textBoxDiscount";
            this.textBoxDiscount.Size = new System.Drawing.Size(132, 20);
            this.textBoxDiscount.TabIndex = 11;
            // 
            // textBoxArea
            // 
            this.textBoxArea.Location = new System.Drawing.Point(528, 2);
            this.textBoxArea.Name = "textBoxArea";
            this.textBoxArea.ReadOnly = true;
            this.textBoxArea.Size = new System.Drawing.Size(116, 20);
            this.textBoxArea.TabIndex = 10;
            // 
            // textBoxTotalBefore
            // 
            this.textBoxTotalBefore.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxTotalBefore.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxTotalBefore.Location = new System.Drawing.Point(77, 2);
            this.textBoxTotalBefore.Name = "textBoxTotalBefore";
            this.textBoxTotalBefore.ReadOnly = true;
            this.textBoxTotalBefore.Size = new System.Drawing.Size(161, 20);
            this.textBoxTotalBefore.TabIndex = 6;
            // 
            // textBoxDiscountNote
            // 
            this.textBoxDiscountNote.Location = new System.Drawing.Point(317, 26);
            this.textBoxDiscountNote.Name = "textBoxDiscountNote";
            this.textBoxDiscountNote.Size = new System.Drawing.Size(327, 20);
            this.textBoxDiscountNote.TabIndex = 5;
            // 
            // textBoxTotalAfter
            // 
            this.textBoxTotalAfter.Location = new System.Drawing.Point(77, 26);
            this.textBoxTotalAfter.Name = "textBoxTotalAfter";
            this.textBoxTotalAfter.Size = new System.Drawing.Size(161, 20);
            this.textBoxTotalAfter.TabIndex = 4;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem12,
            this.layoutControlItem9,
            this.layoutControlItem1,
            this.layoutControlItem10,
            this.lci_currency});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(646, 76);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textBoxTotalAfter;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(240, 24);
            this.layoutControlItem6.Text = "折后金额：";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.textBoxDiscountNote;
            this.layoutControlItem7.Location = new System.Drawing.Point(240, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(406, 24);
            this.layoutControlItem7.Text = "折扣原因";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textBoxTotalBefore;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(240, 24);
            this.layoutControlItem8.Text = "合计(元)：";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.textBoxArea;
            this.layoutControlItem12.Location = new System.Drawing.Point(451, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(195, 24);
            this.layoutControlItem12.Text = "面积(平方)";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.textBoxDiscount;
            this.layoutControlItem9.Location = new System.Drawing.Point(240, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(211, 24);
            this.layoutControlItem9.Text = "总折扣:";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.teRebate;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(240, 28);
            this.layoutControlItem1.Text = "经销商返点：";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.labelInfo;
            this.layoutControlItem10.Location = new System.Drawing.Point(382, 48);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(264, 28);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // label_currency_rate
            // 
            this.label_currency_rate.Location = new System.Drawing.Point(242, 50);
            this.label_currency_rate.Name = "label_currency_rate";
            this.label_currency_rate.Size = new System.Drawing.Size(138, 14);
            this.label_currency_rate.StyleController = this.layoutControl2;
            this.label_currency_rate.TabIndex = 14;
            this.label_currency_rate.Text = "货币名称: ***, 汇率: ***";
            // 
            // lci_currency
            // 
            this.lci_currency.Control = this.label_currency_rate;
            this.lci_currency.Location = new System.Drawing.Point(240, 48);
            this.lci_currency.Name = "lci_currency";
            this.lci_currency.Size = new System.Drawing.Size(142, 28);
            this.lci_currency.TextSize = new System.Drawing.Size(0, 0);
            this.lci_currency.TextVisible = false;
            this.lci_currency.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // OutitemMoneyPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.layoutControl2);
            this.Controls.Add(this.layoutControl1);
            this.Name = "OutitemMoneyPanel";
            this.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.Size = new System.Drawing.Size(656, 446);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAutoRun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teRebate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_currency)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn name;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gc_price;
        private DevExpress.XtraGrid.Columns.GridColumn gc_count;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton sbAutoRun;
        private DevExpress.XtraEditors.SimpleButton sbOK;
        private DevExpress.XtraEditors.SimpleButton sbDel;
        private DevExpress.XtraEditors.SimpleButton sbAdd;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lciAdd;
        private DevExpress.XtraLayout.LayoutControlItem lciDel;
        private DevExpress.XtraLayout.LayoutControlItem lciOK;
        private DevExpress.XtraLayout.LayoutControlItem lciAutoRun;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private System.Windows.Forms.TextBox textBoxTotalBefore;
        private System.Windows.Forms.TextBox textBoxDiscountNote;
        private System.Windows.Forms.TextBox textBoxTotalAfter;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private System.Windows.Forms.TextBox textBoxDiscount;
        private System.Windows.Forms.TextBox textBoxArea;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private System.Windows.Forms.Label labelInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.TextEdit teRebate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.LabelControl label_currency_rate;
        private DevExpress.XtraLayout.LayoutControlItem lci_currency;
    }
}
