namespace Canvas.UiTools
{
    partial class OrderInfoControl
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.slueCustomers = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.slue_customerName = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.tlleProduct = new DevExpress.XtraEditors.TreeListLookUpEdit();
            this.cbBrandName = new System.Windows.Forms.ComboBox();
            this.teWidth = new DevExpress.XtraEditors.TextEdit();
            this.teHeight = new DevExpress.XtraEditors.TextEdit();
            this.seCount = new DevExpress.XtraEditors.TextEdit();
            this.teCustomerName = new DevExpress.XtraEditors.TextEdit();
            this.teCustomerPhone = new DevExpress.XtraEditors.TextEdit();
            this.teProjectAddr = new DevExpress.XtraEditors.TextEdit();
            this.deDueTime = new DevExpress.XtraEditors.DateEdit();
            this.deHandleTime = new DevExpress.XtraEditors.DateEdit();
            this.meNote = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.TextVisible = false;
            this.lciCustomer = this.layoutControlGroup4.AddItem("客户", this.slueCustomers);
            this.lciBrand = this.layoutControlGroup4.AddItem("品牌", this.cbBrandName);
            this.lciAddBrand = this.layoutControlGroup4.AddItem("终端客户", this.slue_customerName);
            this.lciProduct = this.layoutControlGroup4.AddItem("产品", this.tlleProduct);
            this.lciWidth = this.layoutControlGroup4.AddItem("宽", this.teWidth);
            this.lciHeight = this.layoutControlGroup4.AddItem("高", this.teHeight);
            this.lciCount = this.layoutControlGroup4.AddItem("数量", this.seCount);
            this.lciInnerColor = this.layoutControlGroup4.AddItem("颜色", new DevExpress.XtraEditors.TextEdit());
            this.lciOuterColor = this.layoutControlGroup4.AddItem("室外颜色", new DevExpress.XtraEditors.TextEdit());
            this.layoutControlGroup4.AddItem("终端姓名", this.teCustomerName);
            this.layoutControlGroup4.AddItem("终端电话", this.teCustomerPhone);
            this.layoutControlGroup4.AddItem("工程地址", this.teProjectAddr);
            this.layoutControlGroup4.AddItem("交付日期", this.deDueTime);
            this.layoutControlGroup4.AddItem("下单日期", this.deHandleTime);
            this.layoutControlGroup4.AddItem("订单属性", this.layoutControl2);
            this.layoutControlGroup4.AddItem("备注", this.meNote);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup4;
            // 
            // layoutControl2
            // 
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Size = new System.Drawing.Size(300, 300);
            this.slueCustomers.Properties.DisplayMember = "name";
            this.slueCustomers.Properties.ValueMember = "id";
            // The product tree's one column, whose field the panel sets by the display language.
            this.tlleProduct.Properties.TreeList.Columns.AddVisible("Name");
            this.slueCustomers.EditValueChanged += new System.EventHandler(this.slueCustomers_EditValueChanged);
            this.tlleProduct.EditValueChanged += new System.EventHandler(this.tlleProduct_EditValueChanged);
            this.deHandleTime.EditValueChanged += new System.EventHandler(this.deHandleTime_EditValueChanged);
            this.teWidth.EditValueChanged += new System.EventHandler(this.EditorOnEditValueChanged);
            this.teHeight.EditValueChanged += new System.EventHandler(this.EditorOnEditValueChanged);
            this.seCount.EditValueChanged += new System.EventHandler(this.EditorOnEditValueChanged);
            this.meNote.EditValueChanged += new System.EventHandler(this.EditorOnEditValueChanged);
            // 
            // OrderInfoControl
            // 
            this.Controls.Add(this.layoutControl1);
            this.Name = "OrderInfoControl";
            this.Size = new System.Drawing.Size(320, 640);
            this.Load += new System.EventHandler(this.OrderInfoControl_Load);
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraEditors.SearchLookUpEdit slueCustomers;
        private DevExpress.XtraEditors.SearchLookUpEdit slue_customerName;
        private DevExpress.XtraEditors.TreeListLookUpEdit tlleProduct;
        private System.Windows.Forms.ComboBox cbBrandName;
        private DevExpress.XtraEditors.TextEdit teWidth;
        private DevExpress.XtraEditors.TextEdit teHeight;
        private DevExpress.XtraEditors.TextEdit seCount;
        private DevExpress.XtraEditors.TextEdit teCustomerName;
        private DevExpress.XtraEditors.TextEdit teCustomerPhone;
        private DevExpress.XtraEditors.TextEdit teProjectAddr;
        private DevExpress.XtraEditors.DateEdit deDueTime;
        private DevExpress.XtraEditors.DateEdit deHandleTime;
        private DevExpress.XtraEditors.MemoEdit meNote;
        private DevExpress.XtraLayout.LayoutControlItem lciCustomer;
        private DevExpress.XtraLayout.LayoutControlItem lciBrand;
        private DevExpress.XtraLayout.LayoutControlItem lciAddBrand;
        private DevExpress.XtraLayout.LayoutControlItem lciProduct;
        private DevExpress.XtraLayout.LayoutControlItem lciWidth;
        private DevExpress.XtraLayout.LayoutControlItem lciHeight;
        private DevExpress.XtraLayout.LayoutControlItem lciCount;
        private DevExpress.XtraLayout.LayoutControlItem lciInnerColor;
        private DevExpress.XtraLayout.LayoutControlItem lciOuterColor;
    }
}
