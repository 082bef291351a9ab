namespace DesignCenter.OrderNavigator.CommonControl
{
    partial class OrderListControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn gColumnOrderCode;
        private DevExpress.XtraGrid.Columns.GridColumn gcCost;
        private DevExpress.XtraEditors.Repository.RepositoryItemHypertextLabel repositoryItemHypertextLabel1;
        private PagingControl pagingControl1;
        private DevExpress.XtraBars.BarStaticItem bsiOrderCount;
        private DevExpress.XtraBars.BarStaticItem bsiOrderArea;
        private DevExpress.XtraBars.BarStaticItem bsiOrderMoney;
        private DevExpress.XtraBars.BarStaticItem bsiOrderWeight;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private System.Windows.Forms.ToolTip shippingTip;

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
            this.components = new System.ComponentModel.Container();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gColumnOrderCode = Column("order_code", "订单号");
            this.gcCost = Column("cost", "成本");
            this.repositoryItemHypertextLabel1 = new DevExpress.XtraEditors.Repository.RepositoryItemHypertextLabel();
            this.repositoryItemHypertextLabel1.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.repositoryItemHypertextLabel1_OpenLink);
            this.gColumnOrderCode.ColumnEdit = this.repositoryItemHypertextLabel1;
            this.pagingControl1 = new PagingControl();
            this.bsiOrderCount = new DevExpress.XtraBars.BarStaticItem();
            this.bsiOrderArea = new DevExpress.XtraBars.BarStaticItem();
            this.bsiOrderMoney = new DevExpress.XtraBars.BarStaticItem();
            this.bsiOrderWeight = new DevExpress.XtraBars.BarStaticItem();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController();
            this.shippingTip = new System.Windows.Forms.ToolTip(this.components);
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.MainView = this.gridView;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView });
            this.gridView.GridControl = this.gridControl;
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gColumnOrderCode, Column("customer", "客户"), Column("name", "名称"), Column("cc_code", "窗号"), Column("count", "数量"), Column("area", "面积"),
            Column("money", "金额"), this.gcCost, Column("pay_percent", "付款比例"), Column("status_label", "状态"), Column("mark_name", "标记"), Column("design_order", "设计") });
            this.gridControl.RepositoryItems.Add(this.repositoryItemHypertextLabel1);
            this.gridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gridView_RowCellClick);
            this.gridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseMove);
            this.pagingControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pagingControl1.PageChanged += () => this.LoadOrder(false);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.pagingControl1);
            this.Name = "OrderListControl";
            this.Size = new System.Drawing.Size(900, 500);
        }

        private static DevExpress.XtraGrid.Columns.GridColumn Column(string fieldName, string caption)
        {
            return new DevExpress.XtraGrid.Columns.GridColumn { FieldName = fieldName, Caption = caption, Name = "gc_" + fieldName, Visible = true };
        }
    }
}
