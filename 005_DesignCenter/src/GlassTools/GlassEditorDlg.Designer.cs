namespace DesignCenter.GlassTools
{
    partial class GlassEditorDlg
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.ComboBoxEdit cbCatelog;
        private DevExpress.XtraEditors.TextEdit tbName;
        private DevExpress.XtraEditors.TextEdit tbSpec;
        private DevExpress.XtraEditors.SimpleButton sbOK;
        private DevExpress.XtraGrid.GridControl gcAuxProfile;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAuxProfile;
        private DevExpress.XtraGrid.GridControl gcAddons;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAddons;
        private DevExpress.XtraGrid.GridControl gcValidation;
        private DevExpress.XtraGrid.Views.Grid.GridView gvValidation;
        private DevExpress.Utils.ToolTipController toolTipController1;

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
            this.toolTipController1 = new DevExpress.Utils.ToolTipController();
            this.cbCatelog = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tbName = new DevExpress.XtraEditors.TextEdit();
            this.tbSpec = new DevExpress.XtraEditors.TextEdit();
            this.sbOK = new DevExpress.XtraEditors.SimpleButton();
            this.gcAuxProfile = Grid(out this.gvAuxProfile, "name:名称", "code:编码", "count:数量", "calc_formula:公式", "enable_condition:条件");
            this.gcAddons = Grid(out this.gvAddons, "name:名称", "count:数量", "enable_condition:条件");
            this.gcValidation = Grid(out this.gvValidation, "condition:条件", "prompt_msg:提示", "priority:优先级", "is_error:强制");
            var head = new System.Windows.Forms.FlowLayoutPanel { Dock = System.Windows.Forms.DockStyle.Top, Height = 34 };
            head.Controls.AddRange(new System.Windows.Forms.Control[] { Label("分类"), this.cbCatelog, Label("名称"), this.tbName, Label("规格"), this.tbSpec });
            var tabs = new DevExpress.XtraTab.XtraTabControl { Dock = System.Windows.Forms.DockStyle.Fill };
            tabs.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
                Page("辅材", this.gcAuxProfile, "删除", this.deleteGlassItemBut_Click),
                Page("附件", this.gcAddons, "删除", this.deleteAddonBut_Click),
                Page("校验", this.gcValidation, "删除", this.deleteCheckpointBut_Click) });
            this.sbOK.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sbOK.Text = "确定";
            this.sbOK.Click += new System.EventHandler(this.okBut_Click);
            this.Controls.Add(tabs);
            this.Controls.Add(head);
            this.Controls.Add(this.sbOK);
            this.ClientSize = new System.Drawing.Size(720, 460);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "玻璃";
        }

        private static System.Windows.Forms.Label Label(string text)
        {
            return new System.Windows.Forms.Label { Text = text, AutoSize = true, Margin = new System.Windows.Forms.Padding(3, 8, 3, 3) };
        }

        private static DevExpress.XtraGrid.GridControl Grid(out DevExpress.XtraGrid.Views.Grid.GridView view, params string[] columns)
        {
            var grid = new DevExpress.XtraGrid.GridControl { Dock = System.Windows.Forms.DockStyle.Fill };
            view = new DevExpress.XtraGrid.Views.Grid.GridView { GridControl = grid };
            view.OptionsSelection.MultiSelect = true;
            view.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            grid.MainView = view;
            foreach (var column in columns)
            {
                var parts = column.Split(':');
                view.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { FieldName = parts[0], Caption = parts[1], Visible = true });
            }
            return grid;
        }

        private static DevExpress.XtraTab.XtraTabPage Page(string text, System.Windows.Forms.Control content, string button, System.EventHandler click)
        {
            var page = new DevExpress.XtraTab.XtraTabPage { Text = text };
            var delete = new DevExpress.XtraEditors.SimpleButton { Text = button, Dock = System.Windows.Forms.DockStyle.Top };
            delete.Click += click;
            page.Controls.Add(content);
            page.Controls.Add(delete);
            return page;
        }
    }
}
