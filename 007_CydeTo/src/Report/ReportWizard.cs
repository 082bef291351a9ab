/*
 * Loads the report list for this window and filters it by the current user's role, the window's
 * reportTag and its report type, then builds navigation links from what remains. It also fills the
 * report store tree and its preview pane, pushes order status changes, and builds a brand menu.
 * The helpers signal completion through OnLoadDataCompleted, and the handlers here then read
 * static collections such as ReportDataHelper.Reports and ReportStoreHelper.ReportStores, so each
 * handler is attached before LoadData is called. Load starts data, brand and version loading, and
 * Shown loads store data into nbgReports before the report library tree. The fields
 * _currentReportSource, _selectReportData and _lastSelectedBarItem carry the selection between the
 * loaders and the click handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CydeTo.DataTools;
using CydeTo.MainFrame;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using CydeTo.Localization;
using System.Drawing;
using DevExpress.XtraBars;
using CydeTo;
using System.IO;

namespace CydeTo.Report
{
    public partial class ReportWizard : MdiBaseModule
    {
        /// <summary>
        /// Filtering happens inside the completion handler, after ReportDataHelper has filled its
        /// static Reports list. forceLoad is passed straight to LoadData, and load errors are shown
        /// with the exception text appended to the message.
        /// </summary>
        async void LoadReports(bool forceLoad = false)
        {
            var reportsData = new ReportDataHelper();
            reportsData.OnErrorOccurred += ex => XtraMessageBox.Show(string.Format(MessageInfo.LoadInfoErrorMsg, CommonWords.ReportList) + ex, Program.Vendor);
            reportsData.OnLoadDataCompleted += () =>
            {
                //过滤
                string roles = Program.CurrentUserEntity.User.role;
                string UserName = Program.CurrentUserEntity.User.username;
                // Users matching this condition see every report with the window's tag, whatever
                // each report's roles field says. Examples are role 管理员, role 老板 when
                // cc_showBossRoleWithReport is false, and role 老板 or 经销商 when reportTag is
                // "agent". Every branch orders the result by order_index, then by id.
                if (roles == "管理员" || ((!Program.CurrentUserEntity.Parameters.cc_showBossRoleWithReport && roles == "老板") || (roles == "老板" && reportTag == "agent") || (roles == "经销商" && reportTag == "agent")))
                {
                    _currentReportSource = ReportDataHelper.Reports.Where(r => r.tag == reportTag).OrderBy(r => r.order_index).ThenBy(r => r.id).ToList();
                }
                else
                {
                    // Other roles see reports with an empty roles field, reports whose roles
                    // string contains their role (a substring match, not a list lookup), and
                    // reports they created themselves.
                    _currentReportSource = ReportDataHelper.Reports.Where(r => r.tag == this.reportTag && (string.IsNullOrEmpty(r.roles) || r.roles.Contains(roles) || r.create_user == UserName)).OrderBy(r => r.order_index).ThenBy(r => r.id).ToList();
                    // For 店员 the list is rebuilt without the empty-roles case, so only reports
                    // assigned to that role or created by the user remain.
                    if (roles == "店员")
                    {
                        _currentReportSource = ReportDataHelper.Reports.Where(r => r.tag == reportTag && ((!string.IsNullOrEmpty(r.roles) && r.roles.Contains(roles)) || r.create_user == UserName)).OrderBy(r => r.order_index).ThenBy(r => r.id).ToList();
                    }
                }
                // Type filters run after role filtering and narrow the list by a substring of the
                // report name.
                if (_reportType == ReportType.MapBill)
                {
                    _currentReportSource = _currentReportSource.Where(r => r.name.Contains("图纸")).ToList();
                }
                if (_reportType == ReportType.QuoteBill)
                {
                    _currentReportSource = _currentReportSource.Where(r => r.name.Contains("报价")).ToList();
                }
                // An empty list leads to one of two messages. Roles that can fetch templates from
                // the report library get the "not configured" prompt and return here, and any role
                // qualifies when cc_showBossRoleWithReport is true. All other roles fall through
                // to the permission message below.
                if (!_currentReportSource.Any())
                {
                    if (roles == "管理员" || Program.CurrentUserEntity.Parameters.cc_showBossRoleWithReport || roles == "老板" || (roles == "经销商" && reportTag == "agent"))
                    {
                        XtraMessageBox.Show("未配置报表，请在左边报表库选择模板下载使用！", Program.Vendor);
                        return;
                    }
                }
                if (!_currentReportSource.Any())
                {
                    XtraMessageBox.Show("此角色没有查看报表权限，请联系管理员配置报表权限！", Program.Vendor);
                    return;

                }
                // Links are built only when at least one report survives every filter.
                InitReportLinks();
            };
            await reportsData.LoadData(forceLoad);
        }

        /// <summary>
        /// Fills the report store tree with store entries for this window's tag, ordered by sort.
        /// Any exception that reaches the try block is discarded, so a failed load leaves the tree
        /// as it was.
        /// </summary>
        async void LoadReportLib()
        {
            try
            {
                var tempClient = new ReportStoreHelper();
                tempClient.OnLoadDataCompleted += () =>
                {
                    this.PopulateTreeView(ReportStoreHelper.ReportStores.Where(o => o.tag == this.reportTag).OrderBy(o => o.sort).ToList());
                };
                await tempClient.LoadData(false);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Brand data is awaited before version data, so those two loads run one after the other.
        /// LoadData(true) is called without an await.
        /// </summary>
        private async void ReportWizard_Load(object sender, EventArgs e)
        {
            LoadData(true);
            await LoadPinPais(false);
            await LoadReportVesionData();
        }

        /// <summary>
        /// The store data for nbgReports is awaited first, and only then does LoadReportLib start
        /// filling the report library tree.
        /// </summary>
        private async void ReportWizard_Shown(object sender, EventArgs e)
        {
            await clientHelper.LoadData(false, nbgReports); //加载报表商店相关数据
            LoadReportLib();
        }

        /// <summary>
        /// Pairs a parameter name with a value of any type.
        /// </summary>
        public class AdditonalData
        {
            public string ParameterName { get; set; }
            public object Data { get; set; }
        }

        #region 报表库

        /// <summary>
        /// 加载报表（本地，缓存）
        /// </summary>
        /// <param name="report"></param>
        void LoaReportByLocalCache(ReportData report)
        {
            // The MouseClickItem link is removed before the report's link is added. The new link's
            // click selects its report and shows it without fetching version data first, unlike
            // ReportNavItem_LinkClicked.
            if (MouseClickItem != null)
            {
                nbgReports.ItemLinks.Remove(MouseClickItem);
            }
            var temp = this.AddNavBarItem(nbgReports, null, report);
            temp.LinkClicked += (s, e) =>
            {
                //现在电脑可用报表
                _selectReportData = e.Link.Item.Tag as ReportData;
                ShowDataWidthVesion(_selectReportData);
                this.SetSelectedBarItemBackgroundColor(e.Link.Item);
            };
        }

        /// <summary>
        /// 报表导航项点击，加载报表版本数据并显示
        /// </summary>
        async void ReportNavItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // The layout switches back to the report pane before the early returns, so clicking
            // the already selected link still hides the store preview.
            this.lciMemo.Visibility = LayoutVisibility.Never;
            this.lciImage.Visibility = LayoutVisibility.Never;
            this.lciReport.Visibility = LayoutVisibility.Always;
            // Clicking the current item again does not fetch version data a second time.
            if (_lastSelectedBarItem == e.Link.Item)
                return;
            // A link whose Tag is not a ReportData sets _selectReportData to null and returns
            // before _lastSelectedBarItem is updated.
            _selectReportData = e.Link.Item.Tag as ReportData;
            if (_selectReportData == null)
                return;
            var reportDataHelper = new ReportDataHelper();
            // Versions for the selected report are loaded before it is shown and highlighted, and
            // only then is the link remembered as the last selection.
            await reportDataHelper.LoadReportVesionData(reportTag, _selectReportData);
            ShowDataWidthVesion(_selectReportData);
            this.SetSelectedBarItemBackgroundColor(e.Link.Item);
            _lastSelectedBarItem = e.Link.Item;
        }

        /// <summary>
        /// A privilege matches only on this exact name string.
        /// </summary>
        static bool ConstructionSystemManagementClientPrivilege(Privilege_ActionData pri)
        {
            return pri.Name == "cc报表--->报表设计";
        }
        /// <summary>
        /// 加载报表（添加导航项）
        /// </summary>
        /// <param name="report"></param>
        void LoadReportByServer(ReportData report)
        {
            // Does the same link replacement as the local cache loader but attaches no click
            // handler here, and the returned item is not used further.
            if (MouseClickItem != null)
            {
                nbgReports.ItemLinks.Remove(MouseClickItem);
            }
            var temp = this.AddNavBarItem(nbgReports, null, report);
        }

        static void ShowServerFileDownloadFailed()
        {
            // Shows the download failure message as an information box with only an OK button.
            XtraMessageBox.Show(MessageInfo.ServerFileDrowloadFailed, Program.Vendor, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        static void ShowServerFileDownloadFailed1()
        {
            XtraMessageBox.Show(MessageInfo.ServerFileDrowloadFailed, Program.Vendor, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion 报表库

        /// <summary>
        ///检验报表设计权限
        /// </summary>
        static bool ConstructionSystemManagementClientPrivilege1(Privilege_ActionData pri)
        {
            return pri.Name == "cc报表--->报表设计";
        }
        /// <summary>
        /// 加载报表（添加导航项）
        /// </summary>
        /// <param name="report"></param>
        void LoadReportByServer1(ReportData report)
        {
            if (MouseClickItem != null)
            {
                nbgReports.ItemLinks.Remove(MouseClickItem);
            }
            var temp = this.AddNavBarItem(nbgReports, null, report);
        }
        static void ShowServerFileDownloadFailed2()
        {
            XtraMessageBox.Show(MessageInfo.ServerFileDrowloadFailed, Program.Vendor, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        #region 处理报表商店点击事件
        /// <summary>
        /// The tree and panelControl6 are disabled at once, and the work is deferred with
        /// BeginInvoke so it runs on the UI thread after the focus change completes. Both the early
        /// return and the finally block enable the two controls again.
        /// </summary>
        void treeList1_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            this.panelControl6.Enabled = false;
            this.treeList1.Enabled = false;
            BeginInvoke(new Action(async () =>
            {
                // The preview is cleared first, so a node without store data, or a failed image
                // load, leaves it blank instead of showing the previous report.
                pictureEdit1.Image = null;
                this.memoEdit1.Text = "";
                //获取选中的数据
                var currentReport = this.treeList1.GetDataRecordByNode(this.treeList1.FocusedNode) as ReportTreeData;
                // Nodes that are not ReportTreeData, or that carry no ReportStoreData, only clear
                // the preview and keep the current pane layout.
                if (currentReport == null || currentReport.ReportStoreData == null)
                {
                    this.panelControl6.Enabled = this.treeList1.Enabled = true;
                    return;
                }
                this.lciMemo.Visibility = LayoutVisibility.Always;
                this.lciImage.Visibility = LayoutVisibility.Always;
                this.lciReport.Visibility = LayoutVisibility.Never;
                try
                {
                    this.memoEdit1.Text = currentReport.ReportStoreData.note;
                    if (!string.IsNullOrEmpty(currentReport.ReportStoreData.image_url))
                    {
                        // The image key joins the tag and image_url with a backslash, so tag
                        // "agent" with a.png gives agent\a.png.
                        var m_ReportImgUrl = string.Format("{0}\\{1}", reportTag, currentReport.ReportStoreData.image_url);
                        var m_ReportImage = await ReportStoreHelper.GetImage(m_ReportImgUrl);//加载显示报表图片数据

                        // A null result leaves the image empty. Any exception while fetching or
                        // decoding the image is caught and ignored.
                        if (m_ReportImage != null)
                        {
                            //将图片数据转换为Image对象并显示
                            this.pictureEdit1.Image = Image.FromStream(new MemoryStream(m_ReportImage.Image));
                        }
                    }
                }
                catch (Exception)
                {

                }
                finally
                {
                    // The tree and the import button, disabled while the node loads, take input again.
                    this.panelControl6.Enabled = this.treeList1.Enabled = true;
                }
            }));
        }
        #endregion 处理报表商店点击事件

        #region 更改订单状态

        /// <summary>
        /// 设置订单状态为图纸已确认
        /// </summary>
        /// <param name="orders"></param>
        public void SetOrderStatusPass(List<PendingOrderProcess> cCOrders)
        {
            // Marks every given order as having its drawing confirmed, then syncs them.
            SetOrderState(cCOrders, CCOrderStatus.DrawingHadChecked);
        }

        /// <summary>
        /// 设置订单状态为报价已确认
        /// </summary>
        /// <param name="orders"></param>
        public void SetOrderStatusQuotationPass(List<PendingOrderProcess> cCOrders)
        {
            // Marks every given order as having its quotation confirmed, then syncs them.
            SetOrderState(cCOrders, CCOrderStatus.QuotationHadChecked);
        }

        /// <summary>
        /// 设置订单状态
        /// </summary>
        /// <param name="orders"></param>
        /// <param name="status"></param>
        public void SetOrderState(List<PendingOrderProcess> cCOrders, CCOrderStatus status)
        {
            // Status is written to each order in memory before syncing and stays changed if the
            // sync reports failure. On success Edit_Status is cleared on every order and the grid
            // is refreshed; on failure only a message appears.
            foreach (var item in cCOrders)
            {
                item.Status = status;
            }
            var sycData = new SyncOrderData();
            sycData.OnResultOccurred += r =>
            {
                if (r)
                {
                    cCOrders.ForEach(o => { o.Edit_Status = false; });
                    this.gridView1.RefreshData();
                }
                else
                {
                    XtraMessageBox.Show(MessageInfo.OrderStatusUpdateFailed, Program.Vendor);
                }
            };
            sycData.SyncData(cCOrders);
        }

        static CCOrderData GetCCOrder(OrderData o)
        {
            return o.CCOrder;
        }

        /// <summary>
        /// Reads o.CCOrder without a null check, so the order has to carry a CCOrder.
        /// </summary>
        static bool IsDrawingHadChecked(OrderData o)
        {
            return o.CCOrder.status == CCOrderStatus.DrawingHadChecked;
        }

        static int GetDrawingOrderId(OrderData o)
        {
            return o.CCOrder.id;
        }

        static bool IsPendingDrawingHadChecked(PendingOrderProcess x)
        {
            // Tests the local status of a pending order, not the status of the server order
            // record.
            return x.Status == CCOrderStatus.DrawingHadChecked;
        }

        static bool IsQuotationHadChecked(OrderData o)
        {
            return o.CCOrder.status == CCOrderStatus.QuotationHadChecked;
        }

        static int GetQuotationOrderId(OrderData o)
        {
            return o.CCOrder.id;
        }

        static bool IsPendingQuotationHadChecked(PendingOrderProcess x)
        {
            return x.Status == CCOrderStatus.QuotationHadChecked;
        }

        #endregion 更改订单状态

        #region dwFabricColor 下拉列表

        /// <summary>
        /// 品牌菜单显示
        /// </summary>
        public void SetPinPaiFristLibrary()
        {

            // Creates one SetPinPai menu item per customer brand. Each item keeps the brand in its
            // Tag, has its image scaled to 50 by 50 by KiResizeImage when an image exists, and
            // sends its clicks to barbuttonitem_Click.
            var cusPinPaiData = new CustomerPinPaiHelper(true);
            cusPinPaiData.OnErrorOccurred += ex => XtraMessageBox.Show(string.Format(MessageInfo.LoadErrorMsg, CommonWords.Brand) + ex, Program.Vendor);
            cusPinPaiData.OnLoadDataCompleted += () =>
            {
                _CustomerPinPai = CustomerPinPaiHelper.CustomerPinPai;
                if (_CustomerPinPai != null && _CustomerPinPai.Count > 0)
                {
                    _CustomerPinPai.ForEach(p =>
                    {
                        BarButtonItem barbuttonitem = new BarButtonItem();//创建菜单项
                        barbuttonitem.Caption = p.name;//菜单项标题
                        barbuttonitem.Tag = p;
                        barbuttonitem.Glyph = p.image;
                        if (barbuttonitem.Glyph != null)
                        {
                            barbuttonitem.Glyph = KiResizeImage((Bitmap)barbuttonitem.Glyph, 50, 50);
                        }
                        barbuttonitem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbuttonitem_Click);//菜单项点击事件处理方法
                        SetPinPai.AddItem(barbuttonitem);//加入右键菜单
                    });

                    // With a single brand the menu is hidden, and with no brands the else branch
                    // hides it as well.
                    if (_CustomerPinPai.Count <= 1)
                    {
                        SetPinPai.Visibility = BarItemVisibility.Never;
                    }
                    // Count is already above zero in this branch, so the first brand in the list
                    // always becomes Program.Brand and Program.Brand_Name.
                    if (_CustomerPinPai.ToList().Count >= 1)
                    {
                        Program.Brand = _CustomerPinPai.First().image;
                        Program.Brand_Name = _CustomerPinPai.First().name;
                    }
                }
                else
                {
                    SetPinPai.Visibility = BarItemVisibility.Never;
                }
            };
            // Items are created only inside the completion handler, so the menu stays unchanged
            // until the brand data has loaded.
            cusPinPaiData.LoadData();
        }
        #endregion
    }
}
