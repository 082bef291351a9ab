/*
 * Sends the selected orders' material lists to the ERP service. Once the waiting indicator is up,
 * each order with an order number has its profile, hardware and glass lines merged into totals,
 * turned into export tables and packed into one ErpBomModel; the whole list then goes out in a
 * single POST. Both the success path and the catch call StopWaiting, so any new exit path must
 * call it too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using CydeTo;
using CydeTo.MainFrame;
using CydeTo.DataTools;
using CydeTo.Localization;
using XWidgets;
using System.Net.Http;
using CydeTo.Helper.Excel;
using CydeTo.MathUtil;
using Helper;

namespace DesignCenter.Order
{
    /// <summary>
    /// 订单组
    /// </summary>
    public partial class OrderGroupDlg : MdiBaseModule
    {
        /// <summary>
        /// 推送订单。
        /// </summary>
        private async void sendOrder()
        {
            // A null selection ends the command before the waiting indicator is shown.
            var orders = GetSelectedOrder();
            if (orders == null)
                return;
            WaitHelper.StartWaiting(this);
            try
            {
                // The order lists read below are only filled by this await; building rows before
                // it would send empty or stale cut-lists.
                await FillOutitemList(orders);
                List<ErpBomModel> bomModels = new List<ErpBomModel>();
                foreach (var o in orders)
                {
                    ErpBomModel bomModel = new ErpBomModel();
                    var code = o.OrderAttrs.FirstOrDefault(p => p.label == "订单号");
                    // Orders without a usable order number are left out of the send, with no
                    // message to the user.
                    if (code == null || string.IsNullOrWhiteSpace(code.value))
                        continue;
                    bomModel.erpCode = code.value;
                    var bomData = new List<OutitemBomData>();
                    bomData.AddRange(o.cc_outitem_bom);
                    // Lines named "?" are dropped. Lines that match on name, code, rounded length,
                    // color and window code merge. For example, counts 2 and 3 become one line
                    // with count 5, and its length is set to the rounded key value.
                    var bom = bomData
                        .Where(o2 => o2.name != "?")
                        .GroupBy(o2 => new { o2.name, o2.code, Length = MyMath.Round(o2.length, 1), o2.color, OrderCode = o2.order.cc_code })
                        .Select(g =>
                        {
                            // Each merged line starts from a shallow copy of the group's first
                            // entry, so the original lines keep their own length and count.
                            var b = g.First().ShallowCopyEntity();
                            b.length = g.Key.Length;
                            b.cc_outitem_bom_item = g.First().cc_outitem_bom_item;
                            b.order = g.First().order;
                            b.cc_profile = g.First().cc_profile;
                            b.count = g.Sum(o2 => o2.count);
                            return b;
                        }).ToList();

                    var bomExcel = ExcelExportHelper.OutitemBom2ExcelData(bom);
                    var addonData = new List<OutitemAddonData>();
                    addonData.AddRange(o.cc_outitem_addon);
                    // Quantity is part of the key, so only lines with equal quantity merge. Two
                    // lines of 4 become one line of 8, but lines of 4 and 6 stay separate.
                    var addon = addonData
                        .GroupBy(o2 => new { o2.name, o2.spec, o2.quantity, o2.unit, o2.code, OrderCode = o2.order.cc_code })
                        .Select(g =>
                        {
                            var b = g.First().ShallowCopyEntity();
                            b.order = g.First().order;
                            b.quantity = g.Sum(o2 => o2.quantity);
                            return b;
                        }).ToList();
                     var addonExcel = ExcelExportHelper.OutitemAddon2ExcelData(addon);
                    var glass = new List<OutitemGlassData>();
                    glass.AddRange(o.cc_outitem_glass);
                    // Width and height are compared as whole-number text, so 600.4 and 599.6 both
                    // give "600" and merge. The merged line keeps the first entry's unrounded
                    // width and height, because only count is reassigned.
                    var glassData = glass
                      .GroupBy(o2 => new { o2.name, o2.spec, Width = o2.width.ToString("0"), Height = o2.height.ToString("0"), OrderCode = o2.order.cc_code })
                      .Select(g =>
                      {
                          var b = g.First().ShallowCopyEntity();
                          b.order = g.First().order;
                          b.count = g.Sum(o2 => o2.count);
                          return b;
                      }).ToList();
                    var glassExcel = ExcelExportHelper.OutitemGlass2ExcelData(glassData);

                    bomModel.addonExcel = addonExcel;
                    bomModel.bomExcel = bomExcel;
                    bomModel.glassExcel = glassExcel;
                    bomModels.Add(bomModel);
                }
             
                // All orders go in one POST; if it fails, none is reported as sent and the user
                // sees a single error.
                using (var httpClient = MyHttpClient.GetHttpClient())
                {
                    // If every order was skipped for lacking a number, an empty list is still
                    // posted and success is reported.
                    var httpSet = httpClient.PostAsJsonAsync("Api/JsonApi2/PostBom", bomModels);
                    var result = await httpSet;
                    // A non-success status throws here, so the success alert below appears only
                    // for an accepted response.
                    result.EnsureSuccessStatusCode();
                    XAlertControl.Alert(this, string.Format(MessageInfo.SuccessInfo,CommonWords.Send), "", XAlertPos.TopCenter);
                  
                }
                WaitHelper.StopWaiting();
            }
            catch (Exception)
            {
                WaitHelper.StopWaiting();
                // The same generic message covers any failure, including one in FillOutitemList or
                // in building the tables.
                DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(MessageInfo.ErrorInfo, CommonWords.Send), CydeTo.Program.Vendor);
            }
        }
    }
}
