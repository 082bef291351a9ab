/*
 * Exports two spreadsheets for the orders selected in the group dialog: one for addon parts and
 * one for glass items. Each handler sends the selected order ids to an export endpoint and
 * receives one mapper per order. It copies customer, cost-centre code and attribute data from the
 * response onto the selected order objects, and links every returned line back to its order.
 * Matching lines are then merged and quantities summed before the merged rows are saved as Excel
 * data. A wait indicator covers the request, and any failure shows a message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Helper.Excel;
using CydeTo.MainFrame;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using Helper;

namespace DesignCenter.Order
{
    public partial class OrderGroupDlg : MdiBaseModule
    {
        private async void addonBtn_Click()
        {
            // An empty selection exits before any request is made, so neither the wait indicator
            // nor a message box is shown.
            List<OrderData> selectedOrder = this.GetSelectedOrder();
            if (selectedOrder.Count == 0)
            {
                return;
            }
            // The ids are sent as a comma-separated list in the query string, for example orders 5
            // and 8 give "5,8".
            string ids = string.Join(",", selectedOrder.ConvertAll<int>((OrderData o) => o.id));
            try
            {
                WaitHelper.StartWaiting(this);
                using (HttpClient httpClient = MyHttpClient.GetHttpClient(""))
                {
                    // The ten-minute timeout lets one request cover large multi-order exports.
                    httpClient.Timeout = TimeSpan.FromMinutes(10);
                    HttpResponseMessage response = await httpClient.GetAsync("api/Export/GetOutitemAddonList?ids=" + ids);
                    response.EnsureSuccessStatusCode();
                    List<OrderOutitemMapper> orderOutitems = await response.Content.ReadAsAsync<List<OrderOutitemMapper>>();
                    List<OutitemAddonData> outitemAddons = new List<OutitemAddonData>();
                    foreach (OrderData o2 in selectedOrder)
                    {
                        // An order with no mapper in the response is skipped and adds no lines to
                        // the export.
                        OrderOutitemMapper oom = orderOutitems.FirstOrDefault((OrderOutitemMapper m) => m.OrderId == o2.id);
                        if (oom != null)
                        {
                            List<OutitemAddonData> oas = oom.OutitemAddonList.Where((OutitemAddonData oi) => oi.order_id == o2.id).ToList<OutitemAddonData>();
                            // These assignments change the selected OrderData objects themselves,
                            // so the grid's items carry the server's customer and attribute data
                            // afterwards.
                            o2.cc_code = oom.Order.cc_code;
                            o2.Customer = oom.Customer;
                            o2.customer = ((o2.Customer != null) ? o2.Customer.name : "");
                            o2.OrderAttrs = (from oi in oom.OrderAttrs
                                             where oi.order_id == o2.id
                                             select oi).ToList<OrderAttrData>();
                            // Back-linking each line to its order lets the Excel conversion read
                            // order-level fields from the line.
                            oas.ForEach(delegate (OutitemAddonData item)
                            {
                                item.order = o2;
                            });
                            outitemAddons.AddRange(oas);
                        }
                    }
                    // The indicator is stopped before grouping so the save step can run without
                    // it, and an empty result saves nothing.
                    WaitHelper.StopWaiting();
                    if (outitemAddons.Count != 0)
                    {
                        // Quantity is part of the grouping key and is then summed. Two otherwise
                        // identical rows with quantity 3 merge into one row of 6, while rows with
                        // 3 and 4 stay separate.
                        List<OutitemAddonData> all = outitemAddons.GroupBy((OutitemAddonData o) => new
                        {
                            o.name,
                            o.spec,
                            o.quantity,
                            o.unit,
                            o.code,
                            o.cc_code
                        }).Select(g =>
                        {
                            // The merged row is a shallow copy of the group's first line, so the
                            // source lines keep their own quantities.
                            OutitemAddonData addon = CopyHelper.ShallowCopyEntity<OutitemAddonData>(g.First<OutitemAddonData>());
                            addon.order = g.First<OutitemAddonData>().order;
                            addon.quantity = g.Sum((OutitemAddonData o) => o.quantity);
                            return addon;
                        }).ToList<OutitemAddonData>();
                        List<AddonExcelData> dataSourceAll = ExcelExportHelper.OutitemAddon2ExcelData(all);
                        // The file name combines the current group's code and customer name, and
                        // either part is blank when the group or its customer is null.
                        string excelFile = string.Format("{0} {1}-配件列表", (this.CurrentGroup != null) ? this.CurrentGroup.GroupCode : "", (this.CurrentGroup != null && CurrentGroup.Customer != null) ? this.CurrentGroup.Customer.name : "");
                        ExcelHelper.SaveToExcel<AddonExcelData>(excelFile, dataSourceAll, true);
                    }
                }
            }
            catch (Exception)
            {
                // Any failure in the request, parsing, grouping or saving ends here, stops the
                // indicator and shows a generic load-failed message.
                WaitHelper.StopWaiting();
                XtraMessageBox.Show("加载五金清单失败", Program.Vendor);
            }
        }

        private async void glassBtn_Click()
        {
            List<OrderData> selectedOrder = this.GetSelectedOrder();
            if (selectedOrder.Count == 0)
            {
                return;
            }
            string ids = string.Join(",", selectedOrder.ConvertAll<int>((OrderData o) => o.id));
            try
            {
                WaitHelper.StartWaiting(this);
                using (HttpClient httpClient = MyHttpClient.GetHttpClient(""))
                {
                    httpClient.Timeout = TimeSpan.FromMinutes(10);
                    // Same flow as the addon export, but against the glass list endpoint and with
                    // different filtering and grouping.
                    HttpResponseMessage response = await httpClient.GetAsync("api/Export/GetOutitemGlassList?ids=" + ids);
                    response.EnsureSuccessStatusCode();
                    List<OrderOutitemMapper> orderOutitems = await response.Content.ReadAsAsync<List<OrderOutitemMapper>>();
                    List<OutitemGlassData> outitemGlasss = new List<OutitemGlassData>();
                    foreach (OrderData o2 in selectedOrder)
                    {
                        OrderOutitemMapper oom = orderOutitems.FirstOrDefault((OrderOutitemMapper m) => m.OrderId == o2.id);
                        if (oom != null)
                        {
                            // Lines whose location contains "LF" and lines with that one excluded
                            // name are left out of the glass export.
                            List<OutitemGlassData> obs = (from oi in oom.OutitemGlassList
                                                          where oi.order_id == o2.id && !oi.location.Contains("LF") && oi.name != "金钢网"
                                                          select oi).ToList<OutitemGlassData>();
                            o2.cc_code = oom.Order.cc_code;
                            o2.Customer = oom.Customer;
                            o2.customer = ((o2.Customer != null) ? o2.Customer.name : "");
                            o2.OrderAttrs = (from oi in oom.OrderAttrs
                                             where oi.order_id == o2.id
                                             select oi).ToList<OrderAttrData>();
                            obs.ForEach(delegate (OutitemGlassData bom)
                            {
                                bom.order = o2;
                            });
                            outitemGlasss.AddRange(obs);
                        }
                    }
                    WaitHelper.StopWaiting();
                    if (outitemGlasss.Count != 0)
                    {
                        // Width and height are compared after rounding to whole numbers. For
                        // example, 600.4 and 599.6 both format as "600" and merge into one row.
                        List<OutitemGlassData> all = outitemGlasss.GroupBy((OutitemGlassData o) => new
                        {
                            o.name,
                            o.spec,
                            width = o.width.ToString("0"),
                            height = o.height.ToString("0"),
                            o.cc_code
                        }).Select(g =>
                        {
                            OutitemGlassData glass = CopyHelper.ShallowCopyEntity<OutitemGlassData>(g.First<OutitemGlassData>());
                            glass.order = g.First<OutitemGlassData>().order;
                            // Here count is summed rather than quantity, and count is not part of
                            // the key, so all pieces of one size and spec combine.
                            glass.count = g.Sum((OutitemGlassData o) => o.count);
                            return glass;
                        }).ToList<OutitemGlassData>();
                        List<GlassExcelData> dataSourceAll = ExcelExportHelper.OutitemGlass2ExcelData(all);
                        // The file is named the same way as the addon export but uses the
                        // glass-list suffix.
                        string excelFile = string.Format("{0} {1}-玻璃列表", (this.CurrentGroup != null) ? this.CurrentGroup.GroupCode : "", (this.CurrentGroup != null && CurrentGroup.Customer != null) ? this.CurrentGroup.Customer.name : "");
                        ExcelHelper.SaveToExcel<GlassExcelData>(excelFile, dataSourceAll, true);
                    }
                }
            }
            catch (Exception)
            {
                WaitHelper.StopWaiting();
                XtraMessageBox.Show("加载玻璃清单失败", Program.Vendor);
            }
        }
    }
}
