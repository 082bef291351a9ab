/*
 * Lets a user reverse the review of the orders selected in the grid, and export those orders'
 * profile cutting list or fittings list to an Excel file. All three actions start from
 * GetSelectedOrder, keep a wait indicator up during server calls and report failures with a
 * message box. The two exports share one flow: fetch per-order data from
 * api/Export/GetOutitemBomList, attach it to the selected OrderData objects, merge identical rows
 * and summing their counts, then hand the rows to ExcelExportHelper and ExcelHelper. Each of these
 * methods is async void, so any exception outside its try block escapes to the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Extensions;
using CydeTo.Helper.Excel;
using CydeTo.Localization;
using CydeTo.MathUtil;
using DevExpress.XtraEditors;
using Helper;
using XWidgets;

namespace DesignCenter.Order
{
    public partial class OrderGroupDlg : CydeTo.MainFrame.MdiBaseModule
    {
        /// <summary>
        /// Reverses the review of the selected orders on the server, then reloads the order list;
        /// the checks and the confirmation run before the wait indicator starts.
        /// </summary>
        private async void btnUnreview_ClickAsync()
        {
            List<OrderData> selectOrders = GetSelectedOrder();
            // An empty selection ends silently, with no message.
            if (selectOrders.Count == 0)
            {
                return;
            }
            // The count only picks between the single-order and the multi-order wording of the
            // blocking message.
            int count = selectOrders.Count;
            foreach (OrderData order in selectOrders)
            {
                // The first selected order in a produced, received or exported state stops the
                // whole batch, so none of the orders is sent even if the others could be.
                if (order.status == OrderStatus.Producted.ToString() || order.status == OrderStatus.Received.ToString()
                    || order.status == OrderStatus.Exported.ToString())
                {
                    if (order.status == OrderStatus.Producted.ToString())
                    {
                        XtraMessageBox.Show(count == 1 ? "订单已完成生产，不能审核！" : "存在订单已完成生产，不能审核！", Program.Vendor);
                    }

                    if (order.status == OrderStatus.Received.ToString())
                    {
                        XtraMessageBox.Show(count == 1 ? "订单已收货，不能审核！" : "存在订单已收货，不能审核！", Program.Vendor);
                    }

                    if (order.status == OrderStatus.Exported.ToString())
                    {
                        XtraMessageBox.Show(count == 1 ? "订单已出库，不能审核！" : "存在订单已出库，不能审核！", Program.Vendor);
                    }

                    // After one message for that order, the method returns; later blocked orders
                    // are not reported.
                    return;
                }
            }

            // Selected ids 7 and 9 give "7,9", which goes into the query string unchanged.
            string orderIds = string.Join(",", selectOrders.ConvertAll(o => o.id));
            if (
                XtraMessageBox.Show("确定反审核吗？", Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk)
                != DialogResult.OK)
            {
                return;
            }

            try
            {
                WaitHelper.StartWaiting(this);

                using (var client = MyHttpClient.GetHttpClient())
                {
                    int fId = 0;//0为列表审核，1为单个审核
                    // Every parameter travels in the query string and the JSON body is an empty
                    // string; OrderStatus.Checked is formatted by its enum name.
                    HttpResponseMessage response =
                        await client.PostAsJsonAsync<string>(
                            string.Format("api/Orders/Postorder?fId={0}&&orderIds={1}&userId={2}&orderStatus={3}", fId,
                                orderIds, Program.CurrentUserEntity.id, OrderStatus.Checked), "");

                    // A non-success status throws here, so the local orders keep their old status
                    // and the catch block shows the error.
                    response.EnsureSuccessStatusCode();

                    // Status and label are updated on the in-memory orders, so the grid rows
                    // change even before the reload finishes.
                    selectOrders.ForEach(o =>
                                             {
                                                 o.status = OrderStatus.Checked.ToString();
                                                 o.status_label =
                                                     EnumConvertorHelper.GetDescription(OrderStatus.Checked, false);
                                             });
                    
                }

                WaitHelper.StopWaiting();
                XAlertControl.Alert(null, "反审核成功!", Program.Vendor, XWidgets.XAlertPos.MiddleCenter);
                // The reload runs inside the try, so if it fails the user sees the error message
                // even though the server call succeeded.
                await LoadOrderList();

            }
            catch (Exception)
            {
                WaitHelper.StopWaiting();
                XtraMessageBox.Show("反审核出错", Program.Vendor);
            }
        }

        /// <summary>
        /// Builds the profile cutting sheet for the selected orders: one row per distinct profile,
        /// length, colour, angle and code, with the counts added up.
        /// </summary>
        private async void SaveGroupOutitemToExcelAsync()
        {
            List<OrderData> selectOrders = GetSelectedOrder();
            if (selectOrders.Count == 0)
            {
                return;
            }

            string orderIds = string.Join(",", selectOrders.ConvertAll(o => o.id));
            try
            {
                WaitHelper.StartWaiting(this);

                using (var client = MyHttpClient.GetHttpClient())
                {
                    // HttpClient only accepts a Timeout change before its first request, so it is
                    // set here; large exports get up to ten minutes.
                    client.Timeout = TimeSpan.FromMinutes(10);
                    HttpResponseMessage response =
                        await client.GetAsync(string.Format("api/Export/GetOutitemBomList?ids={0}", orderIds));


                    response.EnsureSuccessStatusCode();
                    List<OrderOutitemMapper> mapperList = await response.Content.ReadAsAsync<List<OrderOutitemMapper>>();
                    var orderOutitemBoms = new List<OutitemBomData>();
                    foreach (OrderData order in selectOrders)
                    {
                        // A selected order with no mapper in the response is skipped, and none of
                        // its rows reach the sheet.
                        OrderOutitemMapper mapper = mapperList.FirstOrDefault(m => m.OrderId == order.id);

                        if (mapper != null)
                        {
                            // The mapper's lists are filtered again by order id, so only this
                            // order's rows are kept.
                            List<OutitemBomData> outItemBomList =
                                mapper.OutitemBomList.Where(oi => oi.order_id == order.id).ToList();
                            // These assignments modify the OrderData objects returned by
                            // GetSelectedOrder, copying code, customer and attributes onto the
                            // selected orders.
                            order.cc_code = mapper.Order.cc_code;
                            order.Customer = mapper.Customer;
                            order.customer = order.Customer != null ? order.Customer.name : "";
                            order.OrderAttrs = mapper.OrderAttrs.Where(oi => oi.order_id == order.id).ToList();
                            // Each row points back to its order so the Excel conversion can read
                            // order-level fields.
                            outItemBomList.ForEach(bom => bom.order = order);
                            orderOutitemBoms.AddRange(outItemBomList);
                        }
                    }

                    // The indicator is stopped before grouping and saving; if no rows came back
                    // the method returns without any message.
                    WaitHelper.StopWaiting();
                    if (orderOutitemBoms.Count == 0)
                    {
                        return;
                    }

                    // Rows named "?" are dropped. The others are merged when name, code, colour,
                    // cut angle, cc_code and the length rounded by MyMath.Round to one decimal
                    // place all match, so two lengths that round to the same value share one row.
                    var list =
                        orderOutitemBoms.Where(
                            o =>
                            o.name != "?"
                                ).GroupBy(o => new
                                                    {
                                                        o.name,
                                                        o.code,
                                                        Length = MyMath.Round(o.length,1),
                                                        o.color,
                                                        o.cut_angle,
                                                        o.cc_code
                                                    }).Select(g =>
                                                                  {
                                                                      // The merged row starts from the group's first
                                                                      // element, with its length replaced by the rounded
                                                                      // key and its linked item, order and profile set
                                                                      // again from that element.
                                                                      var outitembom = g.First().ShallowCopyEntity();
                                                                      outitembom.length = g.Key.Length;
                                                                      outitembom.cc_outitem_bom_item =
                                                                          g.First().cc_outitem_bom_item;
                                                                      outitembom.order = g.First().order;
                                                                      outitembom.cc_profile = g.First().cc_profile;
                                                                      // Counts add up within a group, e.g. rows with
                                                                      // counts 3 and 2 become one row with count 5.
                                                                      outitembom.count = g.Sum(o => o.count);
                                                                      return outitembom;
                                                                  }).ToList();
                    orderOutitemBoms = list;
                    List<BomExcelData> excelDataList = ExcelExportHelper.OutitemBom2ExcelData(orderOutitemBoms);
                    // Group "G01" for customer "Acme" gives "G01 Acme" plus the suffix; with no
                    // current group both parts are blank and the name starts with a space.
                    string filename = string.Format("{0} {1}-型材锯切表",
                                                    CurrentGroup != null ? CurrentGroup.GroupCode : "",
                                                    CurrentGroup != null && CurrentGroup.Customer != null
                                                        ? CurrentGroup.Customer.name
                                                        : "");
                    // Every 内 and 外 character is removed from the AB text before saving.
                    excelDataList.ForEach(p =>
                                              {
                                                  p.AB = p.AB.Replace("内", "").Replace("外", "");
                                              });
                    ExcelHelper.SaveToExcel(filename, excelDataList, true);
                }
            }
            catch (Exception)
            {
                // Network, parse and conversion errors all end here with one generic load-error
                // message.
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(string.Format(MessageInfo.LoadErrorMsg, CommonWords.AnalysisData), Program.Vendor);
            }
        }

        /// <summary>
        /// Builds the fittings sheet for the selected orders, using the same endpoint and the same
        /// attach-and-merge flow as the cutting sheet but reading the addon list.
        /// </summary>
        private async void SaveGroupAddonToExcelAsync()
        {
            List<OrderData> selectOrders = GetSelectedOrder();
            if (selectOrders.Count == 0)
            {
                return;
            }

            string orderIds = string.Join(",", selectOrders.ConvertAll(o => o.id));
            try
            {
                WaitHelper.StartWaiting(this);

                using (var client = MyHttpClient.GetHttpClient())
                {
                    // Set before the first request for the same reason as in the cutting-sheet
                    // export.
                    client.Timeout = TimeSpan.FromMinutes(10);

                    HttpResponseMessage response =
                        await client.GetAsync(string.Format("api/Export/GetOutitemBomList?ids={0}", orderIds));


                    response.EnsureSuccessStatusCode();
                    List<OrderOutitemMapper> mapperList = await response.Content.ReadAsAsync<List<OrderOutitemMapper>>();
                    var orderOutitemAddons = new List<OutitemAddonData>();
                    foreach (OrderData order in selectOrders)
                    {
                        // Orders missing from the response are skipped, and the selected orders
                        // are updated in the same way as in the cutting-sheet export.
                        OrderOutitemMapper mapper = mapperList.FirstOrDefault(m => m.OrderId == order.id);

                        if (mapper != null)
                        {
                            List<OutitemAddonData> outitemAddons =
                                mapper.OutitemAddonList.Where(oi => oi.order_id == order.id).ToList();
                            order.cc_code = mapper.Order.cc_code;
                            order.Customer = mapper.Customer;
                            order.customer = order.Customer != null ? order.Customer.name : "";
                            order.OrderAttrs = mapper.OrderAttrs.Where(oi => oi.order_id == order.id).ToList();
                            // The back-reference lets each fitting row reach its order's customer
                            // and attributes during conversion.
                            outitemAddons.ForEach(i => i.order = order);
                            orderOutitemAddons.AddRange(outitemAddons);
                        }
                    }

                    // As in the cutting-sheet export, an empty result ends without any message.
                    WaitHelper.StopWaiting();
                    if (orderOutitemAddons.Count == 0)
                    {
                        return;
                    }

                    // Fittings merge on process name and code only: rows named "?" are kept, and
                    // rows with the same key from different orders become one row whose order
                    // fields come from the first element.
                    var list =
                        orderOutitemAddons.GroupBy(o => new {o.addon_process_name, o.code}).Select(g =>
                                                                                                       {
                                                                                                           var outitemAddon
                                                                                                               =
                                                                                                               g.First().ShallowCopyEntity();
                                                                                                           outitemAddon.cc_outitem_addon_item
                                                                                                               =
                                                                                                               g.First().
                                                                                                                   cc_outitem_addon_item;
                                                                                                           outitemAddon.Addon
                                                                                                               =
                                                                                                               g.First().
                                                                                                                   Addon;
                                                                                                           outitemAddon.cc_addon
                                                                                                               =
                                                                                                               g.First().
                                                                                                                   cc_addon;
                                                                                                           // For example, three rows with the same key and
                                                                                                           // counts 4, 4 and 2 give one row with count 10.
                                                                                                           outitemAddon.count
                                                                                                               =
                                                                                                               g.Sum(
                                                                                                                   o =>
                                                                                                                   o.count);
                                                                                                           return
                                                                                                               outitemAddon;

                                                                                                       }).ToList();
                   
                    orderOutitemAddons = list;


                    List<AddonExcelData> excelDataList = ExcelExportHelper.OutitemAddon2ExcelData(orderOutitemAddons);

                    // The file name uses the same group and customer rule as the cutting sheet.
                    string filename = string.Format("{0} {1}-配件表",
                                                    CurrentGroup != null ? CurrentGroup.GroupCode : "",
                                                    CurrentGroup != null && CurrentGroup.Customer != null
                                                        ? CurrentGroup.Customer.name
                                                        : "");

                    // Conversion and saving run inside the try, so a failure here also ends in the
                    // generic message.
                    ExcelHelper.SaveToExcel(filename, excelDataList, true);
                }
            }
            catch (Exception)
            {
                // StopWaiting runs again here, even when the indicator was already stopped before
                // the failure.
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(string.Format(MessageInfo.LoadErrorMsg, CommonWords.AnalysisData), Program.Vendor);
            }
        }
    }
}
