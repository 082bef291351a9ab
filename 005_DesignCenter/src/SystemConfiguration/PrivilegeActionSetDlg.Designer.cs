namespace DesignCenter.SystemConfiguration
{
    partial class PrivilegeActionSetDlg
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem btn_query;
        private DevExpress.XtraBars.BarButtonItem btn_save;
        private DevExpress.XtraEditors.ComboBoxEdit rg_role;
        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.CheckedListBox clbc_order;
        private System.Windows.Forms.CheckedListBox clbc_material;
        private System.Windows.Forms.CheckedListBox clbc_gongneng;
        private System.Windows.Forms.CheckedListBox clbc_sys;
        private System.Windows.Forms.CheckedListBox clbc_fog;
        private System.Windows.Forms.CheckedListBox clbc_pendingorder;
        private System.Windows.Forms.CheckedListBox clbc_lib;
        private System.Windows.Forms.CheckedListBox clbc_mainorder;
        private System.Windows.Forms.CheckedListBox clbc_gongshi;
        private System.Windows.Forms.CheckedListBox clbc_agent;
        private System.Windows.Forms.CheckedListBox clbc_report;
        private System.Windows.Forms.CheckedListBox clbc_WarehoseRemain;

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
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.btn_query = new DevExpress.XtraBars.BarButtonItem();
            this.btn_save = new DevExpress.XtraBars.BarButtonItem();
            this.rg_role = new DevExpress.XtraEditors.ComboBoxEdit();
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.barManager1.Form = this;
            this.btn_query.Caption = "查询";
            this.btn_query.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_query_ItemClick);
            this.btn_save.Caption = "保存";
            this.btn_save.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_save_ItemClick);
            this.rg_role.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowPanel.AutoScroll = true;
            this.clbc_order = new System.Windows.Forms.CheckedListBox { CheckOnClick = true };
            this.clbc_order.Items.AddRange(new object[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc订单列表--->添加订单", "添加订单"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc订单列表--->删除", "删除"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc订单列表--->业务审核", "业务审核"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc订单列表--->客服审核", "客服审核"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc订单列表--->财务审核", "财务审核"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc订单列表--->反审核", "反审核"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc订单列表--->正在生产", "正在生产"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc订单列表--->完成生产", "完成生产"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc订单列表--->发货", "发货"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc订单列表--->导出Excel", "导出Excel"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc订单列表--->导出CAD", "导出CAD")}); 
            this.AddGroup("cc订单列表", this.clbc_order);
            this.clbc_material = new System.Windows.Forms.CheckedListBox { CheckOnClick = true };
            this.clbc_material.Items.AddRange(new object[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc材料参数--->型材方案", "型材方案"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc材料参数--->配件方案", "配件方案"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc材料参数--->玻璃方案", "玻璃方案"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc材料参数--->胶条方案", "胶条方案"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc材料参数--->格条方案", "格条方案"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc材料参数--->勾企方案", "勾企方案"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc材料参数--->平开设置", "平开设置"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc材料参数--->颜色设置", "颜色设置"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc材料参数--->排水孔设置", "排水孔设置"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc材料参数--->产品、系列方案绑定", "产品、系列方案绑定"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc材料参数--->打孔设置", "打孔设置"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc材料参数--->设备对接", "设备对接"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc材料参数--->锁具方案", "锁具方案"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc材料参数--->推拉设置", "推拉设置"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc材料参数--->安装间隙设置", "安装间隙设置")}); 
            this.AddGroup("cc材料参数", this.clbc_material);
            this.clbc_gongneng = new System.Windows.Forms.CheckedListBox { CheckOnClick = true };
            this.clbc_gongneng.Items.AddRange(new object[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("功能模块--->客户资料", "客户资料"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("功能模块--->公式管理", "公式管理"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("功能模块--->仓库管理", "仓库管理"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("功能模块--->cc材料参数", "cc材料参数"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("功能模块--->cc窗型图库", "cc窗型图库"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("功能模块--->cc意向订单", "cc意向订单"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("功能模块--->cc合同管理", "cc合同管理"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("功能模块--->cc订单列表", "cc订单列表"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("功能模块--->系统设置", "系统设置"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("功能模块--->经销商审核", "经销商审核"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("功能模块--->型材优化", "型材优化"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("功能模块--->生产管理", "生产管理"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("功能模块--->cc材料单", "cc材料单"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("功能模块--->财务管理", "财务管理"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("功能模块--->余料仓库", "余料仓库")}); 
            this.AddGroup("功能模块", this.clbc_gongneng);
            this.clbc_sys = new System.Windows.Forms.CheckedListBox { CheckOnClick = true };
            this.clbc_sys.Items.AddRange(new object[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("系统设置模块--->修改密码", "修改密码"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("系统设置模块--->参数设置", "参数设置"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("系统设置模块--->公司信息", "公司信息"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("系统设置模块--->用户权限", "用户权限"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("系统设置模块--->经销商帐号管理", "经销商帐号管理"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("系统设置模块--->操作日志", "操作日志"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("系统设置模块--->标记设置", "标记设置")}); 
            this.AddGroup("系统设置模块", this.clbc_sys);
            this.clbc_fog = new System.Windows.Forms.CheckedListBox { CheckOnClick = true };
            this.clbc_fog.Items.AddRange(new object[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc合同管理--->添加合同", "添加合同"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc合同管理--->删除", "删除"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc合同管理--->查看产品成本", "查看产品成本"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc合同管理--->查看报价", "查看报价"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc合同管理--->修改经销商", "修改经销商"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc合同管理--->导出Excel", "导出Excel"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc合同管理--->导出CAD", "导出CAD"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc合同管理--->合同折扣调整", "合同折扣调整"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc合同管理--->合同标记", "合同标记"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc合同管理--->查看标记过的合同", "查看标记过的合同")}); 
            this.AddGroup("cc合同管理", this.clbc_fog);
            this.clbc_pendingorder = new System.Windows.Forms.CheckedListBox { CheckOnClick = true };
            this.clbc_pendingorder.Items.AddRange(new object[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc意向订单--->添加意向单", "添加意向单"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc意向订单--->修改意向单", "修改意向单"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc意向订单--->删除", "删除"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc意向订单--->批量下单", "批量下单"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc意向订单--->审核图纸", "审核图纸"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc意向订单--->审核报价", "审核报价")}); 
            this.AddGroup("cc意向订单", this.clbc_pendingorder);
            this.clbc_lib = new System.Windows.Forms.CheckedListBox { CheckOnClick = true };
            this.clbc_lib.Items.AddRange(new object[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc窗型图案--->添加模版", "添加模版"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc窗型图案--->删除模版", "删除模版")}); 
            this.AddGroup("cc窗型图案", this.clbc_lib);
            this.clbc_mainorder = new System.Windows.Forms.CheckedListBox { CheckOnClick = true };
            this.clbc_mainorder.Items.AddRange(new object[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("订单模块--->查看订单成本", "查看订单成本"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("订单模块--->只能查看自己下的订单", "只能查看自己下的订单"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("订单模块--->添加订单", "添加订单"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("订单模块--->修改CC订单", "修改CC订单"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("订单模块--->删除订单", "删除订单"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("订单模块--->查看自己负责客户订单", "查看自己负责客户订单"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("订单模块--->查看门的订单", "查看门的订单"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("订单模块--->查看窗的订单", "查看窗的订单"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("订单模块--->修改订单报价", "修改订单报价"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("订单模块--->禁用查看材料清单", "禁用查看材料清单"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("订单模块--->禁用手柄设置", "禁用手柄设置"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("订单模块--->禁用锁具设置", "禁用锁具设置"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("订单模块--->下单时禁止更改产品", "下单时禁止更改产品"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("订单模块--->报价项仅允许修改折扣", "报价项仅允许修改折扣"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("订单模块--->修改交货日期", "修改交货日期"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("订单模块--->锁定", "锁定"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("订单模块--->分单", "分单")}); 
            this.AddGroup("订单模块", this.clbc_mainorder);
            this.clbc_gongshi = new System.Windows.Forms.CheckedListBox { CheckOnClick = true };
            this.clbc_gongshi.Items.AddRange(new object[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("公式模块--->删除公式", "删除公式"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("公式模块--->编辑公式", "编辑公式")}); 
            this.AddGroup("公式模块", this.clbc_gongshi);
            this.clbc_agent = new System.Windows.Forms.CheckedListBox { CheckOnClick = true };
            this.clbc_agent.Items.AddRange(new object[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("经销商模块--->添加经销商", "添加经销商"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("经销商模块--->修改经销商", "修改经销商"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("经销商模块--->删除经销商", "删除经销商"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("经销商模块--->查看自己负责客户", "查看自己负责客户")}); 
            this.AddGroup("经销商模块", this.clbc_agent);
            this.clbc_report = new System.Windows.Forms.CheckedListBox { CheckOnClick = true };
            this.clbc_report.Items.AddRange(new object[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc报表--->报表设计", "报表设计"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc报表--->报表移除", "报表移除"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc报表--->增加报表", "增加报表"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc报表--->重命名", "重命名"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc报表--->报表共享", "报表共享"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("cc报表--->报表复制", "报表复制")}); 
            this.AddGroup("cc报表", this.clbc_report);
            this.clbc_WarehoseRemain = new System.Windows.Forms.CheckedListBox { CheckOnClick = true };
            this.clbc_WarehoseRemain.Items.AddRange(new object[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("余料仓库--->申请余料入库", "申请余料入库")}); 
            this.AddGroup("余料仓库", this.clbc_WarehoseRemain);
            this.Controls.Add(this.flowPanel);
            this.Controls.Add(this.rg_role);
            this.bar1 = new DevExpress.XtraBars.Bar(this.barManager1, "Tools");
            this.bar1.AddItems(new DevExpress.XtraBars.BarItem[] { this.btn_query, this.btn_save });
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Text = "权限分配";
        }
    }
}
