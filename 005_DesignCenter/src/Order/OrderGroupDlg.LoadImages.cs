/*
 * Loads order data and images from the server for the order group dialog. It opens an order's
 * detail form, fills the original-image gallery for a finance order group, and fetches order
 * thumbnails. Every request goes through MyHttpClient. Each image fetch passes both a URL and a
 * relative file path. Failures become null images or a message box instead of propagating.
 * LoadOrderGroup rebuilds the gallery and imageList in one pass, so both follow the same URL
 * order, with the gallery holding an extra "add" entry first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CydeTo.DataTools;
using Newtonsoft.Json;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Linq;
using CydeTo;
using Canvas.UiTools;
using CydeTo.MainFrame;
using DesignCenter.Design;
using DesignCenter.OrderNavigator.Order;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPrinting.Native;





namespace DesignCenter.Order
{
    public partial class OrderGroupDlg : MdiBaseModule
    { 
        /// <summary>
        /// Does nothing when order is null. The caller's order supplies only its id; it is replaced
        /// by the full record read from the server before the form is opened.
        /// </summary>
        public async void OnShowOrderInfo(OrderData order = null, GalleryItem ge = null)
        {
            if (order != null)
            {
                try
                { 
                    using (var httpClient = CydeTo.MyHttpClient.GetHttpClient())
                    {
                         
                        string url = string.Format("api/Orders/GetOrderInfoByid/{0}", order.id);
                        var response = await httpClient.GetAsync(url);
                        response.EnsureSuccessStatusCode();
                        order = await response.Content.ReadAsAsync<OrderData>();
                         
                        ModuleTagObject to = new ModuleTagObject("orderform_"+order.id, typeof(OrderForm));
                        Program.MainWindow.ModulesNavigator.OpenModule(to);

                        // The form is read back from the tag after OpenModule; if it is not an
                        // OrderForm, no handlers are attached.
                        var dlg = to.Module as OrderForm;

                        if (dlg != null)
                        {
                            dlg.Shown += delegate(object sender, EventArgs e){
                               
                            };

                            dlg.OnSaveOrderCompleted += delegate(OrderData o)
                            {
                            };

                            // Once the form reports a completed status check, the returned order
                            // is shown in a new DesignEditorDlg in CheckOrder mode.
                            dlg.OnCheckStatusOrderCompleted += delegate(OrderData o)
                            {

                                DesignEditorDlg dsOrder = new DesignEditorDlg();

                                dsOrder.ShowOrderInfo(o, false, EditorMode.CheckOrder);

                                    
                            };   
                        }
                         

                    }
                
                }
                catch (System.Exception)
                {

                    // Any failure in the request, status check or parsing ends here with a
                    // localized load-error message naming the order.
                    XtraMessageBox.Show(string.Format(CydeTo.Localization.MessageInfo.LoadErrorMsg, CydeTo.Localization.CommonWords.Order), CydeTo.Program.Vendor);
                }
              
            }
        }

        public async Task LoadOrderGroup(FinanceOrderGroup group)
        { 
            // The gallery's first group is emptied and the "add" entry is re-added, so it always
            // sits at the head of the gallery.
            galleryOriginalImage.Gallery.Groups[0].Items.Clear();

            AddGalleryOriginalImage("add", Properties.Resources.add, "");

            // URLs are gathered in a fixed order: CC order confirm logs, then the confirm logs of
            // each order's CCOrder, then original images. Any null list is skipped.
            var imageUrls = new List<string>();
            if (group.CCOrders != null)
            {
                group.CCOrders.ForEach(o =>
                    {
                        if (o.cc_order_confirm_log != null)
                        {
                            o.cc_order_confirm_log.ForEach(log=>{
                                imageUrls.Add(log.confirm_image_url);
                            });
                        }
                     
                    });
            }

            if (group.Orders != null)
            {
                group.Orders.ForEach(o =>
                { 
                    if (o.CCOrder != null&&o.CCOrder.cc_order_confirm_log!=null)
                    {
                        o.CCOrder.cc_order_confirm_log.ForEach(log =>
                        {
                            imageUrls.Add(log.confirm_image_url);
                        }); 
                    }
                });
            }

            if (group.OriginalImages != null)
            {
                group.OriginalImages.ForEach(o =>
                {
                    imageUrls.Add(o.image_url);

                });
            }

            imageList.Clear();
            // Distinct keeps the first occurrence. A URL found both in a CC order log and in
            // OriginalImages is loaded once, at its CC position.
            foreach (var item in imageUrls.Distinct())
            {
                Image img = null;
                string att = string.Empty;
                try
                {
                    // A URL containing "http" but not "thumbImage" is marked ReadOnly. A URL with
                    // "thumbImage", or one without "http", is left editable.
                    if (item.Contains("http")&&!item.Contains("thumbImage"))
                    {
                        att = "ReadOnly";
                    }
                     
                    img = await MyHttpClient.GetAsyncImage(item, string.Format("images/order_attach/{0}", Path.GetFileName(item)));
                }
                catch (Exception)
                {

                    // A failed download still adds the entry, with a null image, so the URL stays
                    // in both the gallery and imageList.
                    img = null;
                }


                AddGalleryOriginalImage(item, img, att,false);

                imageList.Add(new ImageModel { Image = img, Url = item });
            }
        }
         
        public async Task<Image> LoadCCImageAsync(CCOrderData orderData)
        {
            try
            {
                string url = string.Format("api/CCOrder/GetCCPendingOrderThumbnail/{0}", orderData.id);
                // An absolute thumb_url is fetched directly; otherwise the pending-thumbnail API
                // is called by id. A null thumb_url throws here and the method returns null.
                if (orderData.thumb_url.StartsWith("http"))
                {
                    url = orderData.thumb_url;
                }

                return await MyHttpClient.GetAsyncImage(url, string.Format("order_thumb/{0}", Path.GetFileName(orderData.thumb_url)));
            }
            catch
            {
                return null;
            }
        }

        public async Task<Image> LoadOrderThumbAsync(OrderData orderData)
        {
            try
            {
                string url = string.Format("api/CCOrder/GetCCOrderThumbnail/{0}", orderData.id);
                // The CC thumbnail URL replaces the API call only when it contains "http".
                if (orderData.CCOrder != null&&!string.IsNullOrEmpty(orderData.CCOrder.thumb_url) && orderData.CCOrder.thumb_url.Contains("http"))
                {
                    url = orderData.CCOrder.thumb_url;
                }
                string file_path= string.Format("order_thumb/{0}.png", orderData.order_code);
                // The file name comes from thumb_url whenever it is non-empty, even if the API URL
                // is used. Otherwise it is the order code plus ".png".
                if (orderData.CCOrder != null && !string.IsNullOrEmpty(orderData.CCOrder.thumb_url) ) {
                    file_path = string.Format("order_thumb/{0}", Path.GetFileName(orderData.CCOrder.thumb_url));
                } 
                return await MyHttpClient.GetAsyncImage(url,file_path);
            }
            catch
            {
                return null;
            }
        }

    }
}
