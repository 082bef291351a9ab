/*
 * Handles the user actions of an order-group screen: deleting a pending order or an original-image
 * thumbnail, opening a design editor for a new pending order, and sending the group's orders to a
 * BOM optimizer. The delete handlers act on the checked item of a DevExpress gallery and call a
 * web API through an HttpClient from MyHttpClient. They change the in-memory lists
 * (CurrentGroup.CCOrders, imageList) and the gallery only after the server reports success, which
 * keeps the two in step. WaitHelper wraps each long call and is stopped on both the success and
 * the failure paths.
 */
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Localization;
using CydeTo.MainFrame;
using DesignCenter.Design;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;

namespace DesignCenter.Order
{
    public partial class CCOrderProjectMgmDlg : MdiBaseModule
    {
        async void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the first checked item in the first gallery group is deleted; if nothing is
            // checked, the handler returns silently.
            GalleryItem item = gallery_pending.Gallery.Groups[0].GetCheckedItems().FirstOrDefault();
            if (item == null)
                return;
             CCOrderData order = item.Tag as CCOrderData;
            if (order == null)
                return;
            // The user confirms before the wait indicator starts, so cancelling leaves no
            // indicator running.
            if (XtraMessageBox.Show("确定删除此意向单吗？", CydeTo.Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;

            WaitHelper.StartWaiting(this);
            try
            {
                using (HttpClient httpClient = MyHttpClient.GetHttpClient(""))
                {
                    HttpResponseMessage result = await httpClient.DeleteAsync(string.Format("api/OrderGroup/DeleteOrders?ids={0}", order.id));
                    // A non-success status throws here and jumps to the catch before the local
                    // list or the gallery is touched, so a failed delete leaves both unchanged.
                    result.EnsureSuccessStatusCode();
                    CurrentGroup.CCOrders.Remove(order);
                    (gallery_pending.Gallery.Groups[0] as GalleryItemGroup).Items.Remove(item);
                    WaitHelper.StopWaiting();
                }
            }
            catch (Exception)
            {
                // Any failure, including a network error, hides the indicator and shows the
                // localized delete-error message naming a pending order.
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(string.Format(MessageInfo.DeleteErrorMsg, CommonWords.PendingOrder),CydeTo.Program.Vendor);
            }
        }
        async void deleteToolStripMenuItemOiginalImage_Click(object sender, EventArgs e)
        {
            GalleryItem item = galleryOriginalImage.Gallery.Groups[0].GetCheckedItems().FirstOrDefault();
            if (item == null)
                return;
            string imageName = item.Tag as string;
            ImageModel model = imageList.FirstOrDefault(x => x.ImageName == imageName);
            // Images with an empty name or a name containing tempImagePrefix are treated as local
            // only: they are dropped from the gallery and imageList with no confirmation and no
            // server call.
            if (string.IsNullOrEmpty(imageName) || imageName.Contains(tempImagePrefix))
            {
                (galleryOriginalImage.Gallery.Groups[0] as GalleryItemGroup).Items.Remove(item);
                imageList.Remove(model);
                return;
            }
            if (XtraMessageBox.Show("确定删除此原单图片吗？", CydeTo.Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;

            WaitHelper.StartWaiting(this);
            try
            {
                using (HttpClient httpClient = MyHttpClient.GetHttpClient(""))
                {
                    // The server deletion is keyed by the current group's id, sent as financeId,
                    // and by the image name, sent as url.
                    HttpResponseMessage result = await httpClient.DeleteAsync("api/CCOriginalImage/DeleteThumbImage?financeId=" + CurrentGroup.id + "&url=" + imageName);
                    result.EnsureSuccessStatusCode(); 
                    (galleryOriginalImage.Gallery.Groups[0] as GalleryItemGroup).Items.Remove(item);
                    imageList.Remove(model);
                    WaitHelper.StopWaiting();
                }
            }
            catch (Exception)
            {
                WaitHelper.StopWaiting();
                XtraMessageBox.Show("删除原单图片出错", CydeTo.Program.Vendor);
            }
        }
        async private void navBtnPending_Click(object sender, EventArgs e)
        {
            // A dealer must be picked in slueCustomer first; otherwise a hint appears at that
            // editor's top-right.
            if (slueCustomer.EditValue == null || string.IsNullOrEmpty(slueCustomer.EditValue.ToString()))
            {
                this.toolTipController1.ShowHint("请先选择经销商", CydeTo.Program.Vendor, slueCustomer, ToolTipLocation.RightTop);
                return;
            }
            // The editor opens only if SaveFog reports success.
            bool valid = await SaveFog();
            if (!valid)
                return;
            // The module key is built from the group id, for example "new_pending-42" for group
            // 42.
            ModuleTagObject modleTabObject = new ModuleTagObject(string.Format("new_pending-{0}", CurrentGroup.id), typeof(DesignEditorDlg));
            Program.MainWindow.ModulesNavigator.OpenModule(modleTabObject, CurrentGroup);
            DesignEditorDlg dlg = modleTabObject.Module as DesignEditorDlg;
            if (dlg != null)
            {
                // Showing the empty pending-order info waits until the editor signals that it has
                // been shown.
                dlg.OnShownCompleted += () =>
                {
                    dlg.ShowPendingOrderInfo(null, false);
                };
                // When the editor saves a pending order, OnPendingSaved passes it to AddPending so
                // it appears on this screen.
                dlg.OnSavePendingCompleted += OnPendingSaved;
            }
        }
        async void OnPendingSaved(CCOrderData o)
        {
            AddPending(o);
        }
        async void svgButtonAnalysis_Click(object sender, EventArgs e)
        {
            var orders = this.CurrentGroup.Orders;
            // With no orders, the handler returns before any wait indicator or request.
            if (orders.Count == 0)
            {
                return;
            }
            WaitHelper.StartWaiting(this);
            try
            {
                List<OrderData> orderList = await DesignCenter.Helper.CCOrderServices.GetBomItems(orders);
                // The indicator stops as soon as the BOM items are loaded, before the optimizer
                // module opens.
                WaitHelper.StopWaiting();
                // The user parameter cc_useNewOptimizer chooses between the OptimizerNew and
                // Optimizer dialogs; the two branches are otherwise identical.
                if (CydeTo.Program.CurrentUserEntity.Parameters.cc_useNewOptimizer)
                {
                    // The module key joins the order ids, so orders 3 and 7 give "opt_3,7".
                    string requestCode = string.Join(",", orderList.ConvertAll(o => o.id));
                    ModuleTagObject moduleTag = new ModuleTagObject(string.Format("opt_{0}", requestCode), typeof(DesignCenter.OptimizerNew.OptimizeBomDlg));
                    Program.MainWindow.ModulesNavigator.OpenModule(moduleTag, "");
                    DesignCenter.OptimizerNew.OptimizeBomDlg dlg = moduleTag.Module as DesignCenter.OptimizerNew.OptimizeBomDlg;
                    if (dlg != null)
                        dlg.SetRequestOrders(orderList);
                }
                else
                {
                    string requestCode = string.Join(",", orderList.ConvertAll(o => o.id));
                    ModuleTagObject moduleTag = new ModuleTagObject(string.Format("opt_{0}", requestCode), typeof(DesignCenter.Optimizer.OptimizeBomDlg));
                    Program.MainWindow.ModulesNavigator.OpenModule(moduleTag, "");
                    DesignCenter.Optimizer.OptimizeBomDlg dlg = moduleTag.Module as DesignCenter.Optimizer.OptimizeBomDlg;
                    if (dlg != null)
                        dlg.SetRequestOrders(orderList);
                }
            }
            catch (OperationCanceledException) { WaitHelper.StopWaiting(); }
            catch (Exception)
            {
                // Other failures show the localized load-error message for the analysis data.
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(string.Format(MessageInfo.LoadErrorMsg, CommonWords.AnalysisData),CydeTo.Program.Vendor);
            }
        }
    }
}
