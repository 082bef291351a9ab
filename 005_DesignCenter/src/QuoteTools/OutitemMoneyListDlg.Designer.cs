namespace DesignCenter.QuoteTools
{
    partial class OutitemMoneyListDlg
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraGrid.GridControl gcMoney;
        private DevExpress.XtraGrid.GridControl gcMoneyEndUser;
        private DevExpress.XtraGrid.GridControl gcCost;
        private DevExpress.XtraEditors.SimpleButton sbSave;
        private DevExpress.XtraEditors.SimpleButton sbAdd;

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
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.gcMoney = Grid("name:名称", "price:单价", "quantity:数量", "discount:折扣", "money:金额");
            this.gcMoneyEndUser = Grid("name:名称", "price:单价", "quantity:数量", "discount:折扣", "money:金额");
            this.gcCost = Grid("name:名称", "price:单价", "quantity:数量", "money:金额", "note:备注");
            this.sbSave = new DevExpress.XtraEditors.SimpleButton();
            this.sbAdd = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { Page("报价", this.gcMoney), Page("终端报价", this.gcMoneyEndUser), Page("成本", this.gcCost) });
            this.sbSave.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sbSave.Text = "保存";
            this.sbSave.Click += new System.EventHandler(this.sbSave_Click);
            this.sbAdd.Dock = System.Windows.Forms.DockStyle.Top;
            this.sbAdd.Text = "新增";
            this.sbAdd.Click += new System.EventHandler(this.sbAdd_Click);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.sbAdd);
            this.Controls.Add(this.sbSave);
            this.ClientSize = new System.Drawing.Size(720, 420);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "价格列表";
        }

        private static DevExpress.XtraGrid.GridControl Grid(params string[] columns)
        {
            var grid = new DevExpress.XtraGrid.GridControl { Dock = System.Windows.Forms.DockStyle.Fill };
            var view = new DevExpress.XtraGrid.Views.Grid.GridView { GridControl = grid };
            grid.MainView = view;
            foreach (var column in columns)
            {
                var parts = column.Split(':');
                view.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { FieldName = parts[0], Caption = parts[1], Visible = true });
            }
            return grid;
        }

        private static DevExpress.XtraTab.XtraTabPage Page(string text, System.Windows.Forms.Control content)
        {
            var page = new DevExpress.XtraTab.XtraTabPage { Text = text };
            page.Controls.Add(content);
            return page;
        }
    }
}
