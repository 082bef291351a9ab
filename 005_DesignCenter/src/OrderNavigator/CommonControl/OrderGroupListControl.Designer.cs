namespace DesignCenter.OrderNavigator.CommonControl
{
    partial class OrderGroupListControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gc_Main;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gvOrder;
        private DevExpress.XtraGrid.GridLevelNode gridLevelNode1;
        private PagingControl pagingControl1;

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
            this.gc_Main = new DevExpress.XtraGrid.GridControl();
            this.gvMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvOrder = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.pagingControl1 = new PagingControl();
            this.gridLevelNode1.LevelTemplate = this.gvOrder;
            this.gridLevelNode1.RelationName = "Orders";
            this.gc_Main.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { this.gridLevelNode1 });
            this.gc_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc_Main.MainView = this.gvMain;
            this.gc_Main.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvMain, this.gvOrder });
            this.gvMain.GridControl = this.gc_Main;
            this.gvMain.OptionsBehavior.Editable = false;
            this.gvMain.OptionsSelection.MultiSelect = true;
            this.gvMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            Column("GroupCode", "合同号"), Column("Customer.name", "客户"), Column("buyer", "终端客户"), Column("area", "面积"),
            Column("money_sum", "金额"), Column("order_status", "状态"), Column("create_time", "创建时间") });
            this.gvMain.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gv_Main_RowCellClick);
            this.gvMain.DoubleClick += (s, e) => this.OpenOrderGroup();
            this.gvMain.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gv_Main_CustomColumnDisplayText);
            this.gvOrder.GridControl = this.gc_Main;
            this.gvOrder.OptionsBehavior.Editable = false;
            this.gvOrder.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            Column("order_code", "订单号"), Column("cc_code", "窗号"), Column("area", "面积"), Column("money", "金额"), Column("status_label", "状态") });
            this.gvOrder.DoubleClick += (s, e) => this.LoadOrderDataByEdit(this.gvOrder.GetFocusedRow() as CydeTo.DataTools.OrderData);
            this.pagingControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pagingControl1.PageChanged += () => this.LoadOrderGroupWithCustomer(false);
            this.Controls.Add(this.gc_Main);
            this.Controls.Add(this.pagingControl1);
            this.Name = "OrderGroupListControl";
            this.Size = new System.Drawing.Size(900, 500);
        }

        private static DevExpress.XtraGrid.Columns.GridColumn Column(string fieldName, string caption)
        {
            return new DevExpress.XtraGrid.Columns.GridColumn { FieldName = fieldName, Caption = caption, Name = "gc_" + fieldName, Visible = true };
        }
    }
}
