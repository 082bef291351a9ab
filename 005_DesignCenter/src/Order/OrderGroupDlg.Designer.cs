namespace DesignCenter.Order
{
    partial class OrderGroupDlg
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarButtonItem bbiSave;
        private DevExpress.XtraBars.BarButtonItem bbiBatchOrder;
        private DevExpress.XtraBars.BarButtonItem bbiPrint;
        private DevExpress.XtraBars.BarButtonItem bbiLock;
        private DevExpress.XtraBars.BarButtonItem bbiUnlock;
        private DevExpress.XtraBars.BarButtonItem bbiwhatPreview;
        private DevExpress.XtraBars.BarButtonItem bbiwechatConfirm;
        private DevExpress.XtraBars.BarStaticItem bsiGroupArea;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlGroup lcg_order_menu;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem lci_EndUserInput;
        private DevExpress.XtraLayout.LayoutControlItem lci_EndUserSelector;
        private DevExpress.XtraLayout.LayoutControlItem lciFogCode;
        private DevExpress.XtraLayout.LayoutControlItem lciOriginal;
        private DevExpress.XtraEditors.SearchLookUpEdit slueCustomer;
        private EndUserLookUpEdit sule_EndUser;
        private DevExpress.XtraEditors.TextEdit teBuyer;
        private DevExpress.XtraEditors.TextEdit teBuyerAddress;
        private DevExpress.XtraEditors.TextEdit teBuyerPhone;
        private DevExpress.XtraEditors.TextEdit teProductAddr;
        private DevExpress.XtraEditors.TextEdit teFOGcode;
        private DevExpress.XtraEditors.DateEdit deHandleTime;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraBars.Ribbon.GalleryControl galleryOriginalImage;
        private DevExpress.XtraBars.Ribbon.GalleryControl gallery_pending;
        private DevExpress.XtraBars.Ribbon.GalleryControl gallery_order;
        private DevExpress.XtraLayout.LayoutControl lc_pending;
        private DevExpress.XtraLayout.LayoutControl lc_order;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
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
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components) { Form = this };
            this.toolTipController1 = new DevExpress.Utils.ToolTipController();
            this.bbiSave = Item("保存", (s, e) => this.SaveFog(true));
            this.bbiBatchOrder = Item("批量下单", (s, e) => this.BatchOrder());
            this.bbiPrint = Item("打印合同", (s, e) => this.PrintCurrentGroupLabel());
            this.bbiLock = Item("锁定", this.lockOrder_itemClick);
            this.bbiUnlock = Item("解锁", this.unLockOrder_ItemClick);
            this.bbiwhatPreview = Item("预览", null);
            this.bbiwechatConfirm = Item("微信确认", this.bbiwechatConfirm_ItemClick);
            this.bsiGroupArea = new DevExpress.XtraBars.BarStaticItem();
            this.slueCustomer = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.slueCustomer.Properties.DisplayMember = "name";
            this.slueCustomer.Properties.ValueMember = "id";
            this.sule_EndUser = new EndUserLookUpEdit();
            this.sule_EndUser.Properties.DisplayMember = "name";
            this.teBuyer = new DevExpress.XtraEditors.TextEdit();
            this.teBuyerAddress = new DevExpress.XtraEditors.TextEdit();
            this.teBuyerPhone = new DevExpress.XtraEditors.TextEdit();
            this.teProductAddr = new DevExpress.XtraEditors.TextEdit();
            this.teFOGcode = new DevExpress.XtraEditors.TextEdit { ReadOnly = true };
            this.deHandleTime = new DevExpress.XtraEditors.DateEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl { Dock = System.Windows.Forms.DockStyle.Top, Height = 170 };
            this.layoutControl1.Root.AddItem("经销商", this.slueCustomer);
            this.lci_EndUserSelector = this.layoutControl1.Root.AddItem("终端客户", this.sule_EndUser);
            this.layoutControlItem11 = this.layoutControl1.Root.AddItem("客户", this.teBuyer);
            this.lci_EndUserInput = this.layoutControl1.Root.AddItem("客户地址", this.teBuyerAddress);
            this.layoutControl1.Root.AddItem("电话", this.teBuyerPhone);
            this.layoutControl1.Root.AddItem("工程地址", this.teProductAddr);
            this.lciFogCode = this.layoutControl1.Root.AddItem("合同号", this.teFOGcode);
            this.layoutControl1.Root.AddItem("交货日期", this.deHandleTime);
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl { Dock = System.Windows.Forms.DockStyle.Top, Height = 80 };
            this.layoutControlGroup6 = this.layoutControl3.Root;

            this.galleryOriginalImage = Gallery();
            this.galleryOriginalImage.Gallery.ItemClick += this.PvDesignTypeName_ClickImageEvent;
            this.gallery_pending = Gallery();
            this.gallery_order = Gallery();
            this.gallery_order.Gallery.ItemDoubleClick += (s, e) => this.OnShowOrderInfo(e.Item.Tag as CydeTo.DataTools.OrderData, e.Item);
            this.lc_pending = new DevExpress.XtraLayout.LayoutControl { Dock = System.Windows.Forms.DockStyle.Top, Height = 200 };
            this.lc_pending.Root.AddItem("意向单", this.gallery_pending);
            this.lc_order = new DevExpress.XtraLayout.LayoutControl { Dock = System.Windows.Forms.DockStyle.Fill };
            this.lcg_order_menu = this.lc_order.Root;
            this.lc_order.Root.AddItem("订单", this.gallery_order);
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl { Dock = System.Windows.Forms.DockStyle.Fill };
            var original = new DevExpress.XtraLayout.LayoutControl { Dock = System.Windows.Forms.DockStyle.Fill };
            this.lciOriginal = original.Root.AddItem("原单", this.galleryOriginalImage);
            this.splitContainerControl2.Panel1.Controls.Add(original);
            this.splitContainerControl2.Panel2.Controls.Add(this.lc_order);
            this.splitContainerControl2.Panel2.Controls.Add(this.lc_pending);
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit { Dock = System.Windows.Forms.DockStyle.Fill };
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl { Visible = false };
            this.popupContainerControl1.Controls.Add(this.pictureEdit1);
            this.pictureEdit1.Click += (s, e) => this.popupContainerControl1.Hide();

            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.splitContainerControl2);
            this.Controls.Add(this.layoutControl3);
            this.Controls.Add(this.layoutControl1);
            var tools = new DevExpress.XtraBars.Bar(this.barManager1, "tools");
            tools.AddItems(new DevExpress.XtraBars.BarItem[] {
                this.bbiSave, Item("设计下单", (s, e) => this.Design()), Item("图库下单", (s, e) => this.OrderAdd()),
                Item("条件下单", (s, e) => this.conditionBtnAddOrder_Click(s, e)), this.bbiBatchOrder,
                Item("业务审核", (s, e) => this.StateChange()), Item("业务反审核", (s, e) => this.UnSubmitClerk()),
                Item("客服审核", (s, e) => this.CustomerService_Check()), Item("财务审核", (s, e) => this.OrderFinCheckAsync()),
                Item("反审核", (s, e) => this.btnUnreview_ClickAsync()), this.bbiPrint, Item("打印标签", (s, e) => this.PrintLabel()),
                Item("打印意向单", this.btn_print_CCOrder_ItemClick), Item("型材锯切表", (s, e) => this.SaveGroupOutitemToExcelAsync()),
                Item("五金表", (s, e) => this.SaveGroupAddonToExcelAsync()), Item("配件表", (s, e) => this.addonBtn_Click()),
                Item("玻璃表", (s, e) => this.glassBtn_Click()), Item("下料数据", (s, e) => this.OrderData_Import()),
                Item("优化", (s, e) => this.AnalysisData()), Item("子单", (s, e) => this.btnGetSubOrder_Click(s, e)),
                Item("发送ERP", (s, e) => this.sendOrder()), this.bbiLock, this.bbiUnlock, this.bbiwhatPreview, this.bbiwechatConfirm,
                this.bsiGroupArea });
            var orderMenu = new DevExpress.XtraBars.Bar(this.barManager1, "orders");
            orderMenu.AddItems(new DevExpress.XtraBars.BarItem[] {
                Item("意向单日志", this.btn_pending_cell_log_ItemClick), Item("订单日志", this.btn_order_cell_log_ItemClick),
                Item("编辑订单", this.btn_edit_ItemClick), Item("删除意向单", this.btn_delete_CCOrder_ItemClick),
                Item("标记已审", (s, e) => this.MarkAsCheck(this.GetSelectedCCOrder())), Item("取消标记", (s, e) => this.MarkAssignNotCheck(this.GetSelectedCCOrder())),
                Item("保存顺序", (s, e) => this.SaveCcOrderIndex(this.CurrentGroup.CCOrders)),
                Item("删除原单", this.biDeleteThumb_ItemClick), Item("删除全部原单", this.delImage_ItemClick),
                Item("下载原单", this.oriImage_ItemClick), Item("下载全部原单", this.bbiDownOriImage_ItemClick) });
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Text = "合同";
            this.Shown += new System.EventHandler(this.OrderGroupDlg_Shown);
        }

        private DevExpress.XtraBars.BarButtonItem Item(string caption, DevExpress.XtraBars.ItemClickEventHandler click)
        {
            var item = new DevExpress.XtraBars.BarButtonItem { Caption = caption, Manager = this.barManager1 };
            if (click != null) item.ItemClick += click;
            return item;
        }

        private static DevExpress.XtraBars.Ribbon.GalleryControl Gallery()
        {
            var gallery = new DevExpress.XtraBars.Ribbon.GalleryControl { Dock = System.Windows.Forms.DockStyle.Fill };
            gallery.Gallery.ItemCheckMode = DevExpress.XtraBars.Ribbon.ItemCheckMode.Multiple;
            gallery.Gallery.ShowItemText = true;
            gallery.Gallery.Groups.Add(new DevExpress.XtraBars.Ribbon.GalleryItemGroup());
            return gallery;
        }
    }
}
