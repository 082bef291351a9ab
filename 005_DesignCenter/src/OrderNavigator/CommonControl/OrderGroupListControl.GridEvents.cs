/*
 * Handles clicks and display-text requests on the order-group grid. The more-operation click
 * fetches the current group's orders from the server if none are loaded yet, caches them on
 * CurrentOrderGroup, opens a finance dialog, and passes the edited orders back into each cached
 * order's detail rows. The display-text handler computes unbound cell values from each row's
 * FinanceOrderGroup: customer code, print log, pending-order alert, configured attribute columns
 * and weight totals. The row-click handler opens a different modal dialog depending on which
 * column was clicked, some only after LoadOrdersAndMoneies succeeds. All paths act on
 * CurrentOrderGroup and refresh gc_Main after in-place changes.
 */
using System;
using DesignCenter.Finance;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.XtraBars;
using CydeTo;
using DesignCenter;
using DevExpress.XtraEditors;
using System.Net.Http.Formatting;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;
using DevExpress.XtraNavBar;
using CydeTo.DataTools;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using netDxf;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraSpreadsheet.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;

namespace DesignCenter.OrderNavigator.CommonControl
{
    public partial class OrderGroupListControl : UserControl, CydeTo.ITabContent
    {
        /// <summary>
        /// Orders are loaded lazily and cached in CurrentOrderGroup.Orders, so later clicks on the
        /// same group reuse them without another request.
        /// </summary>
        private async void gc_MoreOperation_Click(object sender, EventArgs e)
        {
            // A group whose total is zero stops here with a message, before any request or dialog.
            if (CurrentOrderGroup.money_sum == 0)
            {
                XtraMessageBox.Show("总金额为0，无需付款", Program.Vendor);
                return;
            }

            // The request runs only when Orders is null or empty; a group that already has orders
            // goes straight to the dialog.
            if (CurrentOrderGroup.Orders == null || CurrentOrderGroup.Orders.Count == 0)
            {

                // If the request or EnsureSuccessStatusCode throws, the error is shown and the
                // handler returns. StopWaiting always runs.
                WaitHelper.StartWaiting(this);

                try
                {
                    using (var client = MyHttpClient.GetHttpClient())
                    {
                        // The group id is sent as the ids query value, so the server returns the
                        // orders of this one group.
                        string url = string.Format("api/Orders/GetOrderListByFid?ids={0}", CurrentOrderGroup.id);
                        HttpResponseMessage response = await client.GetAsync(url);
                        response.EnsureSuccessStatusCode();
                        var list = await response.Content.ReadAsAsync<List<OrderData>>();

                        //如果用户是承做工厂要显示转投标单的订单
                        if (Program.CurrentUserEntity.Parameters.cc_enableAssignOrder && Program.CurrentUserEntity.IsProxyFactory)
                        {
                            // For a proxy factory with order assignment enabled, orders with a
                            // positive fid are kept, and so are fid-zero orders whose pending_flag
                            // is 1; for example, fid 0 with pending_flag 0 is dropped. All other
                            // users keep the full list.
                            list = list.Where(s => s.fid > 0 || (s.fid == 0 && s.pending_flag == 1)).ToList();
                        }

                        // Plated orders have plate_color cleared before the list is cached.
                        list.ForEach(s => { if (s.plated == 1) s.plate_color = ""; });
                        // Once cached, this list is also what the row-click handlers and the
                        // weight_sum column read for this group.
                        CurrentOrderGroup.Orders = list;
                    }
                }
                catch (Exception ex)
                {
                    WaitHelper.StopWaiting();
                    XtraMessageBox.Show(ex.Message, Program.Vendor);
                    return;
                }

                WaitHelper.StopWaiting();
            }

            // This is also reached after a successful load that returned no orders or whose orders
            // were all filtered out.
            if (CurrentOrderGroup.Orders.Count == 0)
            {
                XtraMessageBox.Show("没有订单！", Program.Vendor);
                return;
            }

            // The dialog receives the cached list itself; OnSaveFinance hands back a group whose
            // orders record changed fields in ModifiedFieldList.
            using (var dlg = new FinanceDlg(CurrentOrderGroup.Orders))
            {
                dlg.OnSaveFinance += (group) =>
                {
                    //找出修改过的订单
                    if (CurrentOrderGroup.Orders != null)
                    {
                        // Only orders with at least one modified field count here; the query is
                        // lazy and is evaluated again each time it is used.
                        var modifiedOrder = group.Orders.Where(o => o.ModifiedFieldList != null && o.ModifiedFieldList.Count() > 0);

                        if (modifiedOrder.Count() > 0)
                        {
                            foreach (var o in CurrentOrderGroup.Orders)
                            {
                                // Cached orders are matched to modified ones by order_code; a
                                // cached order with no match is left untouched.
                                var u = modifiedOrder.Where(u1 => u1.order_code == o.order_code).FirstOrDefault();
                                if (u != null)
                                {
                                    // Each detail collection of the matched order is passed to
                                    // ModifiedOrderDetail together with the modified order u; a
                                    // null collection would throw here.
                                    foreach (var b in o.cc_order_board)
                                    {
                                        ModifiedOrderDetail(b, u);
                                    }
                                    foreach (var f in o.cc_order_film)
                                    {
                                        ModifiedOrderDetail(f, u);
                                    }
                                    foreach (var v in o.cc_order_veneer)
                                    {
                                        ModifiedOrderDetail(v, u);
                                    }
                                    foreach (var b in o.cc_outitem_board)
                                    {
                                        ModifiedOrderDetail(b, u);
                                    }
                                    foreach (var pb in o.cc_outitem_painting_bom)
                                    {
                                        ModifiedOrderDetail(pb, u);
                                    }
                                    foreach (var v in o.cc_outitem_veneer_bom)
                                    {
                                        ModifiedOrderDetail(v, u);
                                    }
                                    foreach (var h in o.cc_order_hardware)
                                    {
                                        ModifiedOrderDetail(h, u);
                                    }
                                    foreach (var h in o.cc_replenish_hardware)
                                    {
                                        ModifiedOrderDetail(h, u);
                                    }
                                    foreach (var f in o.cc_order_package_fee)
                                    {
                                        ModifiedOrderDetail(f, u);
                                    }
                                    // The grid is refreshed once for each matched order, so the
                                    // changed values appear.
                                    gc_Main.RefreshDataSource();
                                }
                            }
                        }
                    }
                };
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Fills unbound column values; only the IsGetData pass is handled, so values written back
        /// from the grid are ignored.
        /// </summary>
        private async void gv_Main_CustomColumnDisplayText(object sender, CustomColumnDataEventArgs e)
        {
            if (e.IsGetData)
            {
                var view = sender as GridView;
                //客户编号
                if (e.Column.Name == "gc_GroupCode")
                {
                    // The customer code comes from group_code_clone when it is non-empty,
                    // otherwise from group_code; for example, clone "" with code "A01" shows
                    // "A01", and clone "B02" shows "B02".
                    var groupCodeClone = view.GetListSourceRowCellValue(e.ListSourceRowIndex, "group_code_clone");
                    var groupCode = view.GetListSourceRowCellValue(e.ListSourceRowIndex, "group_code");

                    e.Value = groupCodeClone == null || string.IsNullOrEmpty(groupCodeClone.ToString()) ? groupCode : groupCodeClone;
                }

                //打印日志
                if (e.Column.FieldName == "gc_GroupPrintLog")
                {
                    var o = e.Row as FinanceOrderGroup;
                    // When a row has no print log entries, the return leaves the cell empty.
                    if (o == null || o.printLog == null || o.printLog.Count == 0) return ;

                    // Distinct report names are joined with commas; for example, reports X, Y, X
                    // give "X,Y".
                    var cv = string.Join(",", o.printLog.ToList().ConvertAll<string>(p => p.report).Distinct());
                    e.Value = cv;
                }

                if (e.Column.FieldName == "tip")
                {
                    var o = e.Row as FinanceOrderGroup;

                    // The repository item is shared by all cells in the column, so this caption
                    // shows the count of the row evaluated most recently.
                    var edit = e.Column.ColumnEdit as RepositoryItemPictureEdit;
                    if (edit != null)
                    {
                        if (o.AgentPendingOrderCount > 0)
                        {
                            edit.Caption.Text = string.Format("({0})", o.AgentPendingOrderCount);
                        }
                        else
                        {
                            edit.Caption.Text = "";
                        }

                    }
                    // A positive pending count gives the alert image as GIF bytes; otherwise null,
                    // so no picture is drawn.
                    e.Value = o.AgentPendingOrderCount > 0 ? DevExpress.XtraEditors.Controls.ByteImageConverter.ToByteArray(Properties.Resources.Alert, System.Drawing.Imaging.ImageFormat.Gif) : null;
                }

                //产品属性自定义显示值
                if (e.Column.Tag is OrderViewSettingData)
                {
                    var setting = e.Column.Tag as OrderViewSettingData;

                    //增加判断 如果我们自己已经有写逻辑的就不重新赋值了
                    if (!string.IsNullOrEmpty(setting.system_key))
                    {
                        return;
                    }

                    var o = e.Row as FinanceOrderGroup;

                    if (o == null || o.OrderAttrs == null || o.OrderAttrs.Count == 0) return;

                    //e.Column.FieldName 一般为 formatcv, company.factoryname
                    var fields = e.Column.FieldName.Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries);

                    var fieldvalues = new Dictionary<string, string>();
                    foreach (var field in fields)
                    {
                        // When several attributes share a label, the last one is used; a label
                        // with no attribute contributes "".
                        var val = o.OrderAttrs.LastOrDefault(oa => oa.label == field);
                        fieldvalues.Add(field, val == null ? "" : val.value);
                    }

                    // With no format string the values are concatenated; with one such as
                    // "{0}-{1}", values A and B fill the placeholders to give "A-B", and outer
                    // spaces are trimmed.
                    if (string.IsNullOrEmpty(setting.format_string))
                    {
                        e.Value = string.Join("", fieldvalues.Values);
                    }
                    else
                    {
                        e.Value = string.Format(setting.format_string, fieldvalues.Values.ToArray()).Trim();
                    }
                }

                // weight_sum adds the weight of every cc_outitem_bom row across the group's
                // orders; for example, items of 1.5 and 2.0 give 3.5. Groups whose orders are not
                // loaded keep the cell unset.
                if (e.Column.FieldName == "weight_sum")
                {
                    FinanceOrderGroup fog = e.Row as FinanceOrderGroup;
                    if (fog == null)
                        return;

                    List<OrderData> orders = fog.Orders;
                    if (orders == null)
                        return;

                    var o = orders.SelectMany(o1 => o1.cc_outitem_bom);
                    if (o == null)
                        return;

                    double sum = o.Sum(v => v.weight);

                    e.Value = sum;
                }
            }
        }

        /// <summary>
        /// Each separate if tests the clicked column, and at most one branch matches a click; every
        /// branch works on CurrentOrderGroup.
        /// </summary>
        private async void gv_Main_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            //金额
            if (e.Column.FieldName == "money_sum")
            {
                // An empty money cell opens nothing.
                if (string.IsNullOrEmpty(Convert.ToString(e.CellValue))) //修改为空了

                    return;

                // The money dialog opens only when LoadOrdersAndMoneies returns true.
                var has_count = await LoadOrdersAndMoneies(CurrentOrderGroup);
                if (!has_count) return;

                using (var dlg = new MainOrderMoneyDlg(CurrentOrderGroup))
                {
                    dlg.ShowDialog();
                }
            }

            //支付详情
            if (e.Column.FieldName == "pay_percent"
                && CurrentOrderGroup != null)
            {
                // Payment details open directly, without preloading orders.
                using (var dlg = new DesignCenter.Finance.OrderGroupTradeDetailDlg(CurrentOrderGroup))
                {
                    dlg.ShowDialog();
                }
            }

            //发货状态
            if (e.Column.FieldName == "status_label")
            {
                // An empty status cell opens nothing.
                if (string.IsNullOrEmpty(Convert.ToString(e.CellValue))) //修改为空了

                    return;

                using (var dlg = new DeliveryStatusDlg(CurrentOrderGroup.id))
                {
                    // On save, the new label is written into the current group and the grid is
                    // refreshed, so the cell updates without a reload; fog_id is not used.
                    dlg.OnSaveFogStatus += (status_label, fog_id) =>
                    {
                        this.CurrentOrderGroup.status_label = status_label;
                        gc_Main.RefreshDataSource();
                    };
                    dlg.ShowDialog();
                }
            }

            //预估成本
            if (e.Column.FieldName == "cost")
            {
                if (string.IsNullOrEmpty(Convert.ToString(e.CellValue)) || Convert.ToDouble(e.CellValue) == 0) //修改为空了
                    return;

                bool has_count = true;
                // Data is reloaded only when orders or cost are missing; otherwise has_count stays
                // true and the cached data is used.
                if (CurrentOrderGroup.Orders == null || CurrentOrderGroup.Orders.Count == 0 || CurrentOrderGroup.cost == null || CurrentOrderGroup.cost == 0)
                {
                    has_count = await LoadOrdersAndMoneies(CurrentOrderGroup);
                }

                if (!has_count) return;

                using (var dlg = new MainOrderCostDlg(CurrentOrderGroup))
                {
                    dlg.ShowDialog();
                }
            }

            //保险状态
            if (e.Column.FieldName == "insurance_money")
            {
                // When the insurance amount is empty or zero, the first click in the session shows
                // InsuranceDocDlg and sets Program.IsReOpenInsuranceDlg; later clicks go straight
                // to InsuranceDlg.
                if (string.IsNullOrEmpty(Convert.ToString(e.CellValue)) || Convert.ToDouble(e.CellValue) == 0) //修改为空了
                {
                    if (!Program.IsReOpenInsuranceDlg)
                    {
                        using (var dlg = new InsuranceDocDlg(CurrentOrderGroup))
                        {
                            Program.IsReOpenInsuranceDlg = true;
                            dlg.OnClickCompleted += () =>
                            {
                            };
                            dlg.ShowDialog();
                        }
                    }
                    else
                    {
                        using (var dlg = new InsuranceDlg(CurrentOrderGroup))
                        {
                            dlg.OnPayCompleted += () =>
                            {
                            };
                            dlg.ShowDialog();
                        }
                    }
                }
                else
                {
                    // When the amount is non-zero, usage is fetched from the logger service by
                    // company name and group code and shown in PaidInsuranceDlg; any failure in
                    // the request, status check or parsing is swallowed, and no dialog appears.
                    InsuranceUsageData insuranceUsageData;
                    try
                    {
                        using (var httpClient = MyHttpClient.GetHttpClient(Program.LoggerUrl))
                        {
                            HttpResponseMessage response = await httpClient.GetAsync("api/InsuranceCc/Getinsurance_ccByFog?companyname=" + Program.CurrentUserEntity.Company.name + "&fog_code=" + CurrentOrderGroup.group_code);
                            response.EnsureSuccessStatusCode();
                            insuranceUsageData = await response.Content.ReadAsAsync<InsuranceUsageData>();
                            using (var dlg = new PaidInsuranceDlg(insuranceUsageData))
                            {
                                dlg.ShowDialog();
                            }
                        }
                    }
                    catch (Exception)
                    { }
                }
            }

            //日志
            if (e.Column.Name == "gridcolumn_log" && CurrentOrderGroup != null)
            {
                // This branch tests the column's Name rather than FieldName, and opens the log
                // viewer for the group id.
                using (var frm = new FogLogViewer(CurrentOrderGroup.id))
                {
                    frm.ShowDialog();
                }
            }

            if (e.Column.FieldName == "Note" && CurrentOrderGroup != null)
            {
                using (var frm = new ChangeNoteDlg(CurrentOrderGroup))
                {
                    frm.OnSaveComplete += () =>
                    {
                        //重新赋值
                        var p = gv_Main.DataSource as List<FinanceOrderGroup>;
                        // The callback does nothing unless the grid's DataSource is a
                        // List<FinanceOrderGroup>.
                        if (p == null) return;

                        List<FinanceOrderGroup> foGroup = new List<FinanceOrderGroup>();

                        // Only rows flagged notes_edited == 1 take part in the reassignment.
                        foGroup = p.Where(u => u.notes_edited == 1).ToList();
                        foGroup.ForEach(g =>
                        {
                            var old = foGroup.Where(f => f.id == g.id).FirstOrDefault();
                            if (old != null)
                                g.printLog = old.printLog;
                        }
                        );
                    };
                    frm.ShowDialog();
                }
            }
        }
    }
}
