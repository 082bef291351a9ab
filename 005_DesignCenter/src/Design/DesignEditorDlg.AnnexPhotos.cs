/*
 * Keeps a DesignEditorDlg order's annex photos in step with the server and settles save-time
 * values. UpdateAnnexAsync fetches the photo list, downloads each image and fills both imageList
 * and the gc_annex gallery through AddToGallery. Each photo's thumb_url serves as the shared key:
 * it is stored as ImageModel.Url and as the gallery item's Tag, so the right-click delete handler
 * can find the model, the GlassPattern entry and the server record for a gallery item.
 * CheckPrintSettingsIsMatch optionally shows a check dialog before saving, and GetSolutionIdAsync
 * picks a profile solution id from several fallback sources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Net.Http;
using Canvas;
using Canvas.MyDrawTools;
using System.Drawing;
using CydeTo.MainFrame;
using CydeTo;
using System.Threading.Tasks;
using System.Drawing.Imaging;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Controls;
using CydeTo.DataTools;
using Newtonsoft.Json.Linq;
using Canvas.Extension;
using CydeTo.Extensions;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraSpreadsheet.Model;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraSpreadsheet.Extensions;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors.DXErrorProvider;
using DesignCenter.Output;

namespace DesignCenter.Design
{
    public partial class DesignEditorDlg : MdiBaseModule, ICanvasOwner
    {
        /// <summary>
        /// Loads the order's annex photos from the server into imageList and the gallery. Does
        /// nothing when order is null; a failed request or read stops the wait indicator and
        /// shows the error message.
        /// </summary>
        private async Task UpdateAnnexAsync(CCOrderData order)
        {
            if (order != null)
            {
                try
                {
                    using (var http = MyHttpClient.GetHttpClient(""))
                    {
                        var url_order = string.Format("api/OrderAnnexPhoto/GetOrderAnnexPhotoByOrderId?orderid={0}", order.order_id);
                        var response = await http.GetAsync(url_order);
                        response.EnsureSuccessStatusCode();
 
                        // The wait indicator is stopped once the status check passes, before the
                        // body is read and the images are downloaded, so the per-photo downloads
                        // run without it.
                        WaitHelper.StopWaiting();
                        var photos = await response.Content.ReadAsAsync<List<OrderAnnexPhoto>>();
                        // Creating the list here means the delete handler can call Remove on
                        // GlassPattern after a load has run.
                        if (_modelData.GlassPattern == null)
                        {
                            _modelData.GlassPattern = new List<Canvas.DataModel.GlassPatternInfo>();
                        }
                        // Cleared before refilling so that loading again does not add each model a
                        // second time to imageList.
                        imageList.Clear();
                        foreach (OrderAnnexPhoto photo in photos)
                        {
                            // Each photo has its own try, so one failed download is only written
                            // to the console and the remaining photos still load.
                            try
                            {
                                var image_qiniu = string.Format("annex_photo/{0}.png", order.order_id);

                                Image image = await MyHttpClient.GetAsyncImage(photo.file_url, image_qiniu);

                                ImageModel model = new ImageModel();
                                model.Image = image;
                                // The thumbnail URL, not file_url, becomes the key that links this
                                // model to its gallery item's Tag.
                                model.Url = photo.thumb_url;
                                model.Id = photo.id;
                                imageList.Add(model);

                                AddToGallery("", image, photo.thumb_url);
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine(ex.Message);
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    WaitHelper.StopWaiting();
                    XtraMessageBox.Show(ex.Message);
                }
            }
        }

        private async void AddToGallery(string code, Image image, string url)
        {
            // Items always go into Groups[0], so a first group is created when the gallery has
            // none.
            if (gc_annex.Gallery.Groups.Count <= 0)
            {
                gc_annex.Gallery.Groups.Add(new GalleryItemGroup());
            }

            // A null image skips the size check and is added as an item without a picture.
            if (image != null)
            {
                //限定图片的宽高
                if (image.Width > gc_annex.Gallery.ImageSize.Width
                    || image.Height > gc_annex.Gallery.ImageSize.Height)
                {
                    var size = gc_annex.Gallery.ImageSize;
                    image = image.ResizeImage(gc_annex.Gallery.ImageSize.Width, size.Height);
                }
            }

            GalleryItem item = new GalleryItem(image, code, "");
            item.Tag = url;  //每一个item需要一個值作為該圖片的Id
            gc_annex.Gallery.Groups[0].Items.Add(item);

        }

        /// <summary>
        /// Pairs a downloaded image with its thumbnail URL, which is matched against gallery item
        /// Tags, and its server id, where only an Id above zero triggers a delete request on the
        /// server.
        /// </summary>
        public class ImageModel
        {
            public int Id { get; set; }
            public Image Image { get; set; }
            public string Url { get; set; }
        }

        private async void barButtonItem44_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (rightClickGalleryItem != null)
            {
                // The lookup compares the clicked item's Tag with each model's Url, the same
                // thumb_url value set in UpdateAnnexAsync.
                ImageModel imageModel = imageList.FirstOrDefault(p => p.Url == rightClickGalleryItem.Tag as string);
                if (imageModel != null)
                {
                    // Also drops the GlassPattern entry whose url matches, so the model data no
                    // longer refers to the deleted photo.
                    _modelData.GlassPattern.Remove
                      (_modelData.GlassPattern.FirstOrDefault(p => p.url == imageModel.Url));

                    imageList.Remove(imageModel);

                    try
                    {
                        WaitHelper.StartWaiting(this);
                        // Models with an Id of zero or less are only removed locally, with no
                        // server request.
                        if (imageModel.Id > 0)
                        {
                            await MyHttpClient.GetAsyncData2<string>(string.Format("api/OrderAnnexPhoto/Removeorderannexphoto/{0}", imageModel.Id));
                        }

                        WaitHelper.StopWaiting();
                    }
                    catch(Exception ex)
                    {
                        WaitHelper.StopWaiting();

                    }
                }

                // Runs whether or not a matching model was found, so the clicked item always
                // leaves the gallery.
                gc_annex.Gallery.Groups.FirstOrDefault().Items.Remove(rightClickGalleryItem);
                rightClickGalleryItem = null;

            }
        }

        /// <summary>
        /// Returns (continue saving, rebuild OuitemMapper). With cc_checkProfileOnSavingOrder off,
        /// both stay true; with it on, saving continues only if the dialog raises OnContinueSave,
        /// and the second value is whatever flag that event passes.
        /// </summary>
        private async Task<Tuple<bool,bool>> CheckPrintSettingsIsMatch()
        {
            bool isNeedFillOuitemMapper=true;  //是否需要重新构造构造OuitemMapper
            bool isContinueSave = true;        //是否继续保存
            if (CydeTo.Program.CurrentUserEntity.Parameters.cc_checkProfileOnSavingOrder)
            {
                isContinueSave = false;
                using (var form = new OutputWindow(m_canvas.WindowFrames, m_canvas.CanvasArea, OutputWindow.ViewType.Check))
                {
                    WaitHelper.StartWaiting(this);
                   
                    form.EditMode = false;
                    
                    // The mapper is built before the dialog opens, and entries whose material_des
                    // equals the marker string checked below are filtered out.
                    OrderOutitemMapper ouitemMapper = await this.FillOuitemMapper2(true);
                    //影响到Bom数量或者尺寸的参数发生修改，删除
                    ouitemMapper.OutitemBomList = ouitemMapper.OutitemBomList.
                           Where(p => p.material_des != "已删除").ToList();

                    form.OutitemMapper = ouitemMapper;

                    form._outitemAddonListByArtificial = _appendOutitemAddonList;   //通过task／stack模式人工添加的配件
                    form._outitemBomListByArtificial = _appendOutitemBomList;      //通过task／stack模式人工添加的Bom

                    form.orderInfo = OrderInfoData;
                    WaitHelper.StopWaiting();
                    // These handlers write edits made in the dialog back to both _modelData and
                    // OrderInfoData, but only while _modelData is not null.
                    form.OnBomListChanged += (list) =>
                    {
                        //把修改过后的Bom更新至Order上
                        if (this._modelData != null)
                        {
                            this._modelData.BomInfo = list;

                            this.OrderInfoData.outitem_bom = list;
                        }

                    };

                    form.OnAddonListChanged += (list) =>
                    {
                        //把修改过后的Addon更新至Order上
                        if (this._modelData != null)
                        {
                            this._modelData.OutItemAddonsInfo = list;
                            
                            this.OrderInfoData.outitem_addons = list;
                        }

                    };

                    form.OnGlassListChanged += (list) =>
                    {
                        //把修改过后的Glass更新至Order上
                        if (this._modelData != null)
                        {
                            this._modelData.OutItemGlasssInfo = list;

                            this.OrderInfoData.outitem_glasss = list;
                        }

                    };


                    form.OnContinueSave += (b) =>
                    {
                        isContinueSave = true;
                        isNeedFillOuitemMapper = b;
                    }; 

                    // The dialog is modal, so the tuple below reflects whatever the event handlers
                    // set before it closed.
                    form.ShowDialog();
                }
            }

            return new Tuple<bool, bool>(isContinueSave,isNeedFillOuitemMapper);
        }


        /// <summary>
        /// The script's solution_id comes first, then the selected profile solution, then the
        /// current order, the CC order data and the design data, and finally the first window
        /// frame; -1 is returned when none of these yields a value.
        /// </summary>
        private async Task<int> GetSolutionIdAsync()
        {
            var scriptInfo = await ScriptInfoDataHelper.GetScriptInfoById(OrderInfoData.scriptId, false);

            if (scriptInfo != null
                &&scriptInfo.Script != null
                &&scriptInfo.Script.solution_id!=null)
            {
                return scriptInfo.Script.solution_id.Value;
            }
            if (SelectedProfileSolutionData != null)
            {
                return SelectedProfileSolutionData.id;
            }
            else if (_currentOrder != null && _currentOrder.CCOrder != null
                && _currentOrder.CCOrder.profile_solution_id != null)
            {
                return _currentOrder.CCOrder.profile_solution_id.Value;
            }
            else if (_ccOrderData != null
                    && _ccOrderData.profile_solution_id != null)
            {
                return _ccOrderData.profile_solution_id.Value;
            }
            else if (_designData != null
                    && _designData.profile_solution_id != null)
            {
                return _designData.profile_solution_id.Value;
            }
            else if (m_canvas.WindowFrames.Count > 0)
            {
                return m_canvas.WindowFrames.First().ProfileSolutionId;
            }
            return -1;
        }
    }
}
