/*
 * Event handlers for the order-group dialog that manage the original-order images shown in
 * galleryOriginalImage, lock and unlock the order checked in gallery_order, and send orders on to
 * a BOM optimizer window. The first item of the image gallery's group is kept when the gallery is
 * cleared, so a group with fewer than two items is treated as having no images. Tags containing
 * tempImagePrefix mark images that are handled only locally, and imageList is kept in step with
 * the gallery's items. Each server call sits between WaitHelper.StartWaiting and StopWaiting, and
 * local state changes only after a call completes without throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.Utils;
using CydeTo.DataTools;
using CydeTo.Localization;
using CydeTo;
using DesignCenter.Helper;
using DesignCenter.OptimizerNew;
using DesignCenter.Optimizer;
using DesignCenter.OrderNavigator;
using DevExpress.XtraPrinting.Native;
using System.Net.Http;
using System.Net.Http.Headers;

namespace DesignCenter.Order
{
    public partial class OrderGroupDlg : CydeTo.MainFrame.MdiBaseModule
    {
        /// <summary>
        /// Deletes all original images in two stages: it first drops local-only items (empty tag or
        /// tempImagePrefix) from the gallery and imageList without contacting the server. It then
        /// asks the server to delete every image for CurrentGroup.id, and finally resets the
        /// gallery to just its first item.
        /// </summary>
        private async void delImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only the kept first item is present, so there is nothing to delete.
            if (galleryOriginalImage.Gallery.Groups[0].Items.Count < 2)
            {
                XtraMessageBox.Show("没有原单图片", CydeTo.Program.Vendor);
                return;
            }

              // Asks the user to confirm before anything is removed; any answer other than OK
              // leaves the gallery untouched.
              if (XtraMessageBox.Show("确定删除全部原单图片吗？",
                  CydeTo.Program.Vendor,
                   MessageBoxButtons.OKCancel,
                   MessageBoxIcon.Question) != DialogResult.OK)
              {
                  return;
              }

            // Starts at index 1 so the kept first item is never examined or removed.
            for (int i = 1; i < galleryOriginalImage.Gallery.Groups[0].Items.Count; i++)
              {
                  var item = galleryOriginalImage.Gallery.Groups[0].Items[i];
                  if (item != null)
                  {
                      var imageName = item.Tag as string;
                      if (string.IsNullOrEmpty(imageName) || imageName.Contains(tempImagePrefix))
                      {
                          galleryOriginalImage.Gallery.Groups[0].Items.Remove(item);
                          // The imageList entry is matched by its Url being equal to the gallery
                          // item's tag.
                          var imageModel = imageList.FirstOrDefault(m => m.Url == imageName);
                          imageList.Remove(imageModel);
                      }
                  }
              }

            // If only local items were present, nothing is left for the server to delete, so the
            // method returns without a request.
            if (galleryOriginalImage.Gallery.Groups[0].Items.Count < 2)
                return;

            WaitHelper.StartWaiting(this);
            try
            {
                WaitHelper.StartWaiting(this);
                // The response is not inspected; the gallery is cleared whenever this call
                // completes without throwing.
                var result = await MyHttpClient.DeleteAsync(string.Format("api/CCOriginalImage/DeleteAllThumbImage?financeId={0}", CurrentGroup.id));
                // Saves the first item before Clear so it can be put back as the only entry.
                var addItem = galleryOriginalImage.Gallery.Groups[0].Items[0];
                galleryOriginalImage.Gallery.Groups[0].Items.Clear();
                galleryOriginalImage.Gallery.Groups[0].Items.Add(addItem);
                imageList.Clear();
                WaitHelper.StopWaiting();
            }
            catch (Exception)
            {
                WaitHelper.StopWaiting();
                XtraMessageBox.Show("删除原单图片出错", CydeTo.Program.Vendor);
            }
            
        }

        /// <summary>
        /// Downloads the first checked image to a folder the user picks, then offers to open the
        /// file. Items tagged with tempImagePrefix are skipped without a message.
        /// </summary>
        private async void oriImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            var item = galleryOriginalImage.Gallery.Groups[0].GetCheckedItems().FirstOrDefault();
            if (item == null || item.Tag.ToString().Contains(tempImagePrefix)) return;

            var imageName = item.Tag as string;
            if (string.IsNullOrEmpty(imageName))
            {
                XtraMessageBox.Show("图片名称为空", CydeTo.Program.Vendor);
                return;
            }

            WaitHelper.StartWaiting(this);
            var fbd = new FolderBrowserDialog();
            fbd.Description = "请选择保存原单的文件夹";
            fbd.RootFolder = Environment.SpecialFolder.Desktop;
            WaitHelper.StopWaiting();
            try
            {
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    var path = fbd.SelectedPath;
                  
                    if (!Directory.Exists(path))
                        Directory.CreateDirectory(path);

                    // The saved file takes the last segment of the tag path as its name, placed
                    // directly inside the chosen folder.
                    var fileName = Path.GetFileName(imageName);
                    var fileFullPath = path + "\\" + fileName;
                    await MyHttpClient.GetAsyncImages(imageName, fileFullPath);
                    if (XtraMessageBox.Show(MessageInfo.DownSuccessAndOpen, "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        // Opens the downloaded file through the shell, with the program the system
                        // associates with its type.
                        Process.Start(fileFullPath);
                    }
                }
            }
            catch
            {      
                WaitHelper.StopWaiting();
                XtraMessageBox.Show("下载原单出错", CydeTo.Program.Vendor);        
            }
           
        }

        /// <summary>
        /// Downloads every server image in the gallery into one chosen folder, then offers to open
        /// that folder.
        /// </summary>
        private async void bbiDownOriImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (galleryOriginalImage.Gallery.Groups[0].Items.Count < 2)
            {
                XtraMessageBox.Show("没有原单图片", CydeTo.Program.Vendor);
                return;
            }

            var fbd = new FolderBrowserDialog();
            fbd.Description = "请选择保存原单的文件夹";
            fbd.RootFolder = Environment.SpecialFolder.Desktop;
            WaitHelper.StartWaiting(this);
            try
            {
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    var path = fbd.SelectedPath;

                    if (!Directory.Exists(path))
                        Directory.CreateDirectory(path);

                    for (int i = 0; i < galleryOriginalImage.Gallery.Groups[0].Items.Count; i++)
                    {
                        var item = galleryOriginalImage.Gallery.Groups[0].Items[i];
                        // Skips null items, local temporary images and the item tagged "add".
                        if (item == null || item.Tag.ToString().Contains(tempImagePrefix) || item.Tag == (object)"add") continue;

                        var imageName = item.Tag as string;
                        var fileName = Path.GetFileName(imageName);
                        var fileFullPath = path + "\\" + fileName;
                        // Downloads run one after another; if one throws, the remaining images are
                        // not fetched and the catch block shows the error.
                        await MyHttpClient.GetAsyncImages(imageName, fileFullPath);
                    }

                    if (XtraMessageBox.Show(MessageInfo.DownSuccessAndOpen, "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        // Opens the folder itself rather than any single file.
                        Process.Start(path);
                    }
                }

                WaitHelper.StopWaiting();
            }
            catch
            {
                WaitHelper.StopWaiting();
                XtraMessageBox.Show("下载原单出错", CydeTo.Program.Vendor);
            }
        }

        /// <summary>
        /// Locks the checked order on the server, then updates the order object, its caption and
        /// colour, and the lock/unlock buttons. A failed request shows a message and returns before
        /// any local change is made.
        /// </summary>
        private async void lockOrder_itemClick(object sender, ItemClickEventArgs e)
        {
            if (e.Item != null)
            {
                var item = gallery_order.Gallery.Groups[0].GetCheckedItems().FirstOrDefault();
                if (item != null)
                {
                    var Order = item.Tag as OrderData;
                    if (Order != null)
                    {
                        WaitHelper.StartWaiting(this);

                        try
                        {
                            // lockorder=1 requests the lock; the unlock handler sends 0 to the
                            // same endpoint.
                            var url = string.Format("api/orders/PutLockOrder?id={0}&lockorder={1}", Order.id, 1);
                            await MyHttpClient.PutAsJsonAsync(url, null);
                            WaitHelper.StopWaiting();
                        }
                        catch
                        {
                            WaitHelper.StopWaiting();
                            XtraMessageBox.Show("无法锁定", CydeTo.Program.Vendor);
                            return;
                        }

                        Order.lock_order = 1;
                        // The appended newline plus marker must match the exact text that
                        // unLockOrder_ItemClick removes with Replace.
                        item.Caption += Environment.NewLine + "已锁定";
                        item.AppearanceCaption.Normal.ForeColor = Color.OrangeRed;
                        // Only the button for the opposite action stays visible while this order
                        // is locked.
                        bbiLock.Visibility = BarItemVisibility.Never;
                        bbiUnlock.Visibility = BarItemVisibility.Always;
                        gallery_order.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors lockOrder_itemClick with lockorder=0, undoing its caption, colour and button
        /// changes only after the server call succeeds.
        /// </summary>
        private async void unLockOrder_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (e.Item != null)
            {
                var item = gallery_order.Gallery.Groups[0].GetCheckedItems().FirstOrDefault();

                if (item != null)
                {
                    var Order = item.Tag as OrderData;
                    if (Order != null)
                    {
                        WaitHelper.StartWaiting(this);
                        try
                        {
                            var url = string.Format("api/orders/PutLockOrder?id={0}&lockorder={1}", Order.id, 0);
                            await MyHttpClient.PutAsJsonAsync(url, null);
                            WaitHelper.StopWaiting();
                        }
                        catch
                        {
                            WaitHelper.StopWaiting();
                            XtraMessageBox.Show("无法解除锁定", CydeTo.Program.Vendor);
                            return;
                        }

                        Order.lock_order = 0;
                        // Removes only the exact suffix added when locking; any other text in the
                        // caption is left unchanged.
                        item.Caption = item.Caption.Replace(Environment.NewLine + "已锁定", "");
                        item.AppearanceCaption.Normal.ForeColor = Color.Black;
                        bbiLock.Visibility = BarItemVisibility.Always;
                        bbiUnlock.Visibility = BarItemVisibility.Never;
                        gallery_order.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Gathers orders, loads their BOM items from the server and opens an optimizer module with
        /// them. The user parameter cc_useNewOptimizer chooses between the OptimizerNew and
        /// Optimizer dialog types.
        /// </summary>
        async void AnalysisData()
        {
            List<OrderData> orderList = GetSelectedOrder();
            if (orderList.Count == 0)
            {
                // With nothing selected, every gallery item whose Tag is an OrderData is used
                // instead.
                orderList = gallery_order.Gallery.Groups[0].Items.Where(p => p.Tag is OrderData).Select(x => x.Tag as OrderData).ToList();
            }

            if (orderList.Count == 0)
                return;

            WaitHelper.StartWaiting(this);
            try
            {
                // The returned list replaces the local one, so the optimizer receives the server's
                // order data with BOM items.
                List<OrderData> data = await CCOrderServices.GetBomItems(orderList);
                orderList = data;
                WaitHelper.StopWaiting();

                if (CydeTo.Program.CurrentUserEntity.Parameters.cc_useNewOptimizer)
                {
                    // The module key joins the order ids in list order; ids 12 and 15, for
                    // example, give "opt_12,15", so the key depends on both the set of ids and
                    // their order.
                    string windowKey = string.Join(",", orderList.ConvertAll(o => o.id));
                    var tagObject = new CydeTo.MainFrame.ModuleTagObject(string.Format("opt_{0}", windowKey), typeof(DesignCenter.OptimizerNew.OptimizeBomDlg));
                    Program.MainWindow.ModulesNavigator.OpenModule(tagObject, "");
                    // The opened module is cast to the expected dialog type, and orders are passed
                    // only when the cast succeeds.
                    var wnd = tagObject.Module as DesignCenter.OptimizerNew.OptimizeBomDlg;
                    if (wnd != null)
                    {
                        wnd.SetRequestOrders(orderList);
                    }
                }
                else
                {
                    string windowKey = string.Join(",", orderList.ConvertAll(o => o.id));
                    var tagObject = new CydeTo.MainFrame.ModuleTagObject(string.Format("opt_{0}", windowKey), typeof(DesignCenter.Optimizer.OptimizeBomDlg));
                    Program.MainWindow.ModulesNavigator.OpenModule(tagObject, "");
                    var wnd = tagObject.Module as DesignCenter.Optimizer.OptimizeBomDlg;
                    if (wnd != null)
                    {
                        // The older optimizer is given its use case before it receives the orders.
                        wnd.UseCase = DesignCenter.OrderNavigator.Order.UsingCase.OrderGroup;
                        wnd.SetRequestOrders(orderList);
                    }
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation only stops the waiting indicator and shows no message.
                WaitHelper.StopWaiting();
            }
            catch (Exception)
            {
                WaitHelper.StopWaiting();
                // Any other failure shows the generic load error, formatted with the analysis
                // wording.
                XtraMessageBox.Show(string.Format(MessageInfo.LoadErrorMsg, CommonWords.AnalysisData), CydeTo.Program.Vendor);
            }
        }
    }
}
