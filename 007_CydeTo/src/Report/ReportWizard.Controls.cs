/*
 * Builds the report centre window in code: a tool bar, a left pane with the report list and mall
 * links above the library tree and its import button, and a right pane with the viewer, the hidden
 * note and picture items, and the hidden data grid panel. Tool buttons and the "更多" popup menu
 * route clicks to the report actions. MoveReport reorders the links of the selected report and
 * passes the new order on.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CydeTo.DataTools;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraNavBar;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace CydeTo.Report
{
    /// <summary>
    /// The report centre's controls: the report list and the report library on the left, the
    /// viewer (or the library template's note and picture) on the right, the module's data below
    /// it, and the tool bar with the report actions.
    /// </summary>
    partial class ReportWizard
    {
        private BarManager barManager1;
        private PopupMenu pmReport;
        private BarButtonItem bbiUpgrade;
        private BarButtonItem bbiReportDesigner;
        private BarSubItem SetPinPai;
        private ToolStrip toolStrip1;
        private NavBarControl navBarControl1;
        private NavBarGroup nbgReports;
        private NavBarGroup nbgMall;
        private NavBarItem nbiAdd;
        private TreeList treeList1;
        private TreeListColumn tlcId;
        private TreeListColumn tlcAgencyId;
        private TreeListColumn tlcName;
        private TreeListColumn tlcParentId;
        private TreeListColumn treeListColumn1;
        private PanelControl panelControl6;
        private SimpleButton sbImport;
        private LayoutControl layoutControl1;
        private LayoutControlItem lciReport;
        private LayoutControlItem lciMemo;
        private LayoutControlItem lciImage;
        private DocumentViewer documentViewer;
        private MemoEdit memoEdit1;
        private PictureEdit pictureEdit1;
        private PanelControl LogicalControlPanel;
        private GridControl gridControl1;
        private GridView gridView1;

        /// <summary>
        /// toolStrip1 is created before the first AddTool call because AddTool adds each button to
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            barManager1 = new BarManager { Form = this };
            bbiUpgrade = new BarButtonItem { Caption = "系统升级" };
            bbiReportDesigner = new BarButtonItem { Caption = "报表设计" };
            SetPinPai = new BarSubItem { Caption = "品牌" };
            barManager1.Items.AddRange(new BarItem[] { bbiUpgrade, bbiReportDesigner, SetPinPai });
            pmReport = new PopupMenu { Manager = barManager1 };
            pmReport.AddItem(bbiUpgrade);
            pmReport.AddItem(bbiReportDesigner);
            pmReport.AddItem(SetPinPai);
            bbiUpgrade.ItemClick += (s, e) => Upgrade();
            bbiReportDesigner.ItemClick += (s, e) => ShowDesigner();

            toolStrip1 = new ToolStrip();
            AddTool("刷新报表", (s, e) => ScanLocalReports());
            AddTool("更新模板", async (s, e) => await downloadListReports());
            AddTool("打印", async (s, e) => { (documentViewer.DocumentSource as XtraReport)?.Print(); await PostPrintLog("打印"); });
            AddTool("确认订单", (s, e) => OrderConfirm());
            AddTool("数据", dataSource_Click);
            AddTool("编辑", (s, e) => EditReport());
            AddTool("删除", (s, e) => DeleteReport());
            AddTool("复制", (s, e) => nbiCopy_LinkClicked(s, null));
            AddTool("共享到订单", (s, e) => CloneToOrder());
            AddTool("共享到意向单", (s, e) => CloneToPendingOrder());
            AddTool("分组", (s, e) => { if (MouseClickItem != null) editGroup(); });
            AddTool("上移", (s, e) => MoveReport(-1));
            AddTool("下移", (s, e) => MoveReport(1));
            var more = new ToolStripButton("更多");
            more.Click += (s, e) => pmReport.ShowPopup(toolStrip1.PointToScreen(new Point(more.Bounds.Left, more.Bounds.Bottom)));
            toolStrip1.Items.Add(more);

            navBarControl1 = new NavBarControl { Dock = DockStyle.Fill };
            nbgReports = new NavBarGroup(CydeTo.Localization.CommonWords.ReportList) { Expanded = true };
            nbgMall = new NavBarGroup("报表商城") { Expanded = true };
            nbiAdd = new NavBarItem("添加报表");
            nbiAdd.LinkClicked += nbiAdd_LinkClicked;
            navBarControl1.Groups.Add(nbgReports);
            navBarControl1.Groups.Add(nbgMall);
            navBarControl1.Items.Add(nbiAdd);
            nbgMall.ItemLinks.Add(nbiAdd);

            treeList1 = new TreeList { Dock = DockStyle.Fill, KeyFieldName = "id", ParentFieldName = "parent_id" };
            treeList1.OptionsBehavior.Editable = false;
            tlcName = new TreeListColumn { Caption = "报表库", FieldName = "Text", Visible = true };
            tlcId = new TreeListColumn { FieldName = "id" };
            tlcAgencyId = new TreeListColumn { FieldName = "agency_id" };
            tlcParentId = new TreeListColumn { FieldName = "parent_id" };
            treeListColumn1 = new TreeListColumn { FieldName = "goods_type" };
            treeList1.Columns.AddRange(new[] { tlcName, tlcId, tlcAgencyId, tlcParentId, treeListColumn1 });
            treeList1.FocusedNodeChanged += treeList1_FocusedNodeChanged;
            sbImport = new SimpleButton { Text = "导入", Dock = DockStyle.Fill };
            sbImport.Click += import_Click;
            panelControl6 = new PanelControl { Dock = DockStyle.Bottom, Height = 30 };
            panelControl6.Controls.Add(sbImport);

            var left = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            left.Panel1.Controls.Add(navBarControl1);
            left.Panel2.Controls.Add(treeList1);
            left.Panel2.Controls.Add(panelControl6);

            documentViewer = new DocumentViewer();
            memoEdit1 = new MemoEdit();
            pictureEdit1 = new PictureEdit();
            layoutControl1 = new LayoutControl { Dock = DockStyle.Fill };
            lciReport = new LayoutControlItem(layoutControl1, documentViewer) { TextVisible = false, MinSize = new Size(400, 500) };
            lciMemo = new LayoutControlItem(layoutControl1, memoEdit1) { Text = "说明", MinSize = new Size(400, 80), Visibility = LayoutVisibility.Never };
            lciImage = new LayoutControlItem(layoutControl1, pictureEdit1) { TextVisible = false, MinSize = new Size(400, 400), Visibility = LayoutVisibility.Never };

            gridView1 = new GridView();
            gridControl1 = new GridControl { Dock = DockStyle.Fill, MainView = gridView1 };
            LogicalControlPanel = new PanelControl { Dock = DockStyle.Bottom, Height = 160, Visible = false };
            LogicalControlPanel.Controls.Add(gridControl1);

            var split = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1 };
            split.Panel1.Controls.Add(left);
            split.Panel2.Controls.Add(layoutControl1);
            split.Panel2.Controls.Add(LogicalControlPanel);

            Text = CydeTo.Localization.CommonWords.Report;
            ClientSize = new Size(1000, 700);
            Controls.Add(split);
            Controls.Add(toolStrip1);
            split.SplitterDistance = 240;
            left.SplitterDistance = 380;
        }

        private void AddTool(string caption, EventHandler click)
        {
            var button = new ToolStripButton(caption);
            button.Click += click;
            toolStrip1.Items.Add(button);
        }

        /// <summary>
        /// Moves the chosen report one place up or down the list and takes the new order.
        /// </summary>
        private void MoveReport(int offset)
        {
            // The link is matched by the identity of its item, so nothing moves when no report is
            // selected or the selected item is not in the report list.
            var link = nbgReports.ItemLinks.FirstOrDefault(l => l.Item == _lastSelectedBarItem);
            if (link == null)
                return;
            var links = nbgReports.ItemLinks.ToList();
            // For links [A, B, C] with B selected, offset -1 gives index 0 and the order [B, A,
            // C]. Offset +1 on C gives 3, which is out of range, so nothing moves.
            int index = links.IndexOf(link) + offset;
            if (index < 0 || index >= links.Count)
                return;
            links.Remove(link);
            links.Insert(index, link);
            nbgReports.ItemLinks.Clear();
            nbgReports.ItemLinks.AddRange(links.ToArray());
            // This runs only after the group is refilled, so the handler sees the links in their
            // new order.
            grCustomerDefined_SortChanged(nbgReports, new CydeTo.MainFrame.CommonGridSortChangedEventArgs());
        }

        private void EditReport()
        {
            // With no selected item, or an item whose Tag is not a ReportData, nothing is edited.
            var report = _lastSelectedBarItem != null ? _lastSelectedBarItem.Tag as ReportData : null;
            if (report == null)
                return;
            using (var dlg = new ReportEditDlg(report))
            {
                // After an edit, bsReport_UpdateCompleted shows the report again. The using block
                // disposes the dialog once ShowDialog returns.
                dlg.OnUpdateCompleted += bsReport_UpdateCompleted;
                dlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// When the viewer holds no XtraReport, the null-conditional call does nothing.
        /// </summary>
        private void ShowDesigner()
        {
            (documentViewer.DocumentSource as XtraReport)?.ShowDesignerDialog();
        }
    }
}
