/*
 * Loads server detail for a batch of orders, changes order statuses and reloads the list, sends a
 * confirmation notification through a separately configured service, and deletes original-order
 * images. FillOrders asks for all outitems in one GET, matches each result to an order by so
 * number and copies filtered lists onto it, downloading CAD content first when only its URL is
 * known. The status methods and the notification handler are asynchronous, and their callers do
 * not wait for them to finish. Unsaved images are dropped locally, while stored ones are deleted
 * on the server after the user confirms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.MainFrame;
using CydeTo.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.ViewInfo;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit.Commands.Internal;
using DevExpress.XtraSpreadsheet;
using System.Threading.Tasks;
using System.Web.UI;
using System.Xml.Linq;
using Canvas.Helper;
using CydeTo.AnalysisService;
using CydeTo.Localization;
using XWidgets;
using Util = CydeTo.Utils.Util;

namespace DesignCenter.Order {
    public partial class OrderGroupDlg : MdiBaseModule {
        private async Task FillOrders(List<OrderData> orders)
        {
            // The ids go into the query comma-separated: ids 3 and 7 give "ids=3,7".
            var outIds = orders.Select(o => o.id);
            using (var httpClient = MyHttpClient.GetHttpClient()) {
                var url = string.Format("api/CCOrder/GetOutitemList?ids={0}", string.Join(",", outIds));
                // The URL is relative, so the client's base address decides the host.
                var response = await httpClient.GetAsync(url);
                // 抛出异常
                response.EnsureSuccessStatusCode();

                var orderOutitems = await response.Content.ReadAsAsync<List<OrderOutitemMapper>>();

                foreach (var o in orders)
                {
                    // Orders are matched by so number rather than id, and the first match wins; an
                    // order with no match is skipped and keeps its current values.
                    var mapper = orderOutitems.FirstOrDefault(oo => oo.OutitemSoNoX == o.outitem_so_no);
                    if (mapper == null)
                        continue;

                    Util.FillOrderAttr(orders, mapper.OrderAttrs);

                    o.FinanceOrderGroup = mapper.FinanceOrderGroup;

                    if (mapper.CadOrder != null)
                    {
                        // Content is downloaded only when a URL exists and nothing is loaded yet,
                        // so a second call reuses content already fetched.
                        if (!string.IsNullOrEmpty(mapper.CadOrder.content_data_url) && mapper.CadOrder.content == null)
                        {
                            // 获取CAD单的内容
                            mapper.CadOrder.content = await MyHttpClient.GetByte(mapper.CadOrder.content_data_url);
                        }

                        // 提取CAD单emf和top数据
                        mapper.CadOrder.emf_data = mapper.CadOrder.content.GetEmfData();
                        mapper.CadOrder.top_view_data = mapper.CadOrder.content.GetTopViewData();
                    }
                    o.CCOrder = mapper.CadOrder;
                    // With the null-conditional calls, a list missing from the mapper stays null
                    // on the order instead of becoming empty.
                    o.cc_outitem_addon = mapper.OutitemAddonList?.Where(n => n.AddonNameX == "CC").ToList();
                    // Only attributes whose store_id equals the current user's organisation are
                    // kept.
                    o.OrderAttrs = mapper.OrderAttrs?.Where(attr => attr.store_id == UserOrgId).ToList();
                    // Rows with a non-null deleted value are filtered out here and in the next two
                    // lines.
                    o.cc_outitem_bom = mapper.OutitemBomList?.Where(n => n.deleted == null).ToList();
                    o.cc_outitem_bom_item = mapper.OutitemBomItemList?.Where(n => n.deleted == null).ToList();
                    o.cc_outitem_glass = mapper.OutitemGlassList?.Where(n => n.deleted == null).ToList();

                    // The plain customer name falls back to an empty string when no customer came
                    // back.
                    o.customer = mapper.Customer == null ? "" : mapper.Customer.name;
                    o.Customer = mapper.Customer;

                    // FillData and SetValue run after filtering, so only the rows that were kept
                    // are processed.
                    o.cc_outitem_bom?.ForEach(n => n.FillData());
                    o.cc_outitem_bom_item?.ForEach(n => n.FillData());
                    o.cc_outitem_addon?.ForEach(n => n.SetValue());
                    o.cc_outitem_glass?.ForEach(n => n.FillData());
                }
            }
        }

        public void MarkAsCheck(List<CCOrderData> orders) {
            // The async lambda is started as an Action, so this method returns before
            // LoadOrderList finishes.
            Action<CCOrderStatus> markStatus = async status => {
                orders.ForEach(o => { o.status = status; });
                await LoadOrderList();
            };
            markStatus(CCOrderStatus.Checked);
        }

        public void MarkAssignNotCheck(List<CCOrderData> orders) {
            Action<CCOrderStatus> markStatus = async status => {
                orders.ForEach(o => { o.status = status; });
                await LoadOrderList();
            };
            markStatus(CCOrderStatus.Default);
        }

        /// <summary>
        /// 发送微信服务通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void bbiwechatConfirm_ItemClick(object sender, ItemClickEventArgs e) {
            // The button is turned back on only in the catch, so after a successful send it stays
            // disabled.
            bbiwechatConfirm.Enabled = false;

            try {
                using (var httpClient = MyHttpClient.GetHttpClient(CydeTo.Config.Config.Setting("wechat", "http://wechat.example/api/"))) {

                    // ComputeSignature runs before the post, which sends _parameters as the form
                    // body.
                    ComputeSignature();

                    var response = await
                        httpClient.PostAsync("cc/template-message-confirm-order",
                            new FormUrlEncodedContent(_parameters));

                    response.EnsureSuccessStatusCode();

                    // The send is logged only after the response reports success.
                    CydeTo.AnalysisService.AnalysisService.Logger("send_wechat_confirm");

                    XAlertControl.Alert(this, string.Format(MessageInfo.SuccessInfo, CommonWords.Send), "", XAlertPos.BottomRight);
                }
            } catch(Exception ex) {
                // The error message includes the full exception text.
                XtraMessageBox.Show($"{string.Format(MessageInfo.ErrorInfo, CommonWords.Send)}{ex.ToString()}");
                bbiwechatConfirm.Enabled = true;
            }
        }

        #region---//上传、删除原单图片//---

        private async void biDeleteThumb_ItemClick(object sender, ItemClickEventArgs e) {
            // Only the first checked item of the first gallery group is handled; if nothing is
            // checked, nothing happens.
            var image = galleryOriginalImage.Gallery.Groups[0].GetCheckedItems().FirstOrDefault();

            if (image == null)
                return;
            var imageName = image.Tag as string;
            var imageModel = imageList.FirstOrDefault(i => i.Url == imageName);
            // An image with no tag, or whose tag contains tempImagePrefix, has not been stored on
            // the server, so it is removed locally without asking.
            if (string.IsNullOrEmpty(imageName) || imageName.Contains(tempImagePrefix)) {
                galleryOriginalImage.Gallery.Groups[0].Items.Remove(image);
                imageList.Remove(imageModel);
                return;
            }

            if (XtraMessageBox.Show("确定删除此原单图片吗？", Program.Vendor, MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question) != DialogResult.OK)
                return;

            WaitHelper.StartWaiting(this);
            try {
                using (var httpClient = MyHttpClient.GetHttpClient()) {
                    // The delete request identifies the image by the current group's id and its
                    // URL.
                    var response = await httpClient.DeleteAsync(
                        $"api/CCOriginalImage/DeleteThumbImage?financeId={CurrentGroup.id}&url={imageName}");

                    response.EnsureSuccessStatusCode();

                    // The image is removed locally only after the server confirms the delete.
                    galleryOriginalImage.Gallery.Groups[0].Items.Remove(image);
                    imageList.Remove(imageModel);

                    WaitHelper.StopWaiting();
                }
            }
            catch (Exception ex) {
                // The wait indicator is stopped on both paths so it never stays on screen after an
                // error.
                WaitHelper.StopWaiting();
                XtraMessageBox.Show("删除原单图片出错", Program.Vendor);
            }
        }

        #endregion
    }
}
