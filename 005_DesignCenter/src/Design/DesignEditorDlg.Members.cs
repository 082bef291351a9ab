using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using Canvas;
using Canvas.MyDrawTools;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Extensions;

namespace DesignCenter.Design
{
    /// <summary>
    /// The editor's members that its pieces call and that no piece holds: the profile panel's
    /// choices, the frames' commit, the order's sub-orders, photos and weights.
    /// </summary>
    public partial class DesignEditorDlg
    {
        /// <summary>
        /// The profile panel lists the series afresh and no solution is chosen until the drawing's
        /// own are read back.
        /// </summary>
        private void ResetProfileData()
        {
            rightPanel.FillSeries();
            SelectedProfileSolutionData = null;
            SelectedAddonSolutionData = null;
        }

        /// <summary>
        /// The drawing's top view, when a top view is placed in it: a model of its own holding the
        /// drawing's frames and that top view, so that it can be drawn again from its saved bytes.
        /// </summary>
        private void UpdateTopView()
        {
            _topView = null;
            if (!_modelData.ActiveLayer.Objects.OfType<TopView>().Any())
                return;
            var topView = new DesignModel();
            topView.DeserializeModel(_modelData.SerializeModel());
            var layer = (DrawingLayer)topView.ActiveLayer;
            layer.DeleteObjects(layer.Objects.Where(o => !(o is Frame) && !(o is TopView)));
            _topView = topView;
        }

        /// <summary>
        /// The order panel shows the frame selected on the canvas, else the first one.
        /// </summary>
        private void _updateOrderInfo()
        {
            var frame = m_canvas.SelectFrame ?? m_canvas.WindowFrame;
            if (frame != null)
            {
                orderInfoControl1.SetFrame(frame);
            }
            SetFrameSize();
        }

        /// <summary>
        /// The frames take the order panel's product and, where they have none of their own, its
        /// attributes.
        /// </summary>
        private void ReCommitFrameInfo()
        {
            SetNullFrameScriptId();
            var attrs = orderInfoControl1.DataSource.orderAttrs;
            if (attrs == null)
                return;
            foreach (var frame in m_canvas.WindowFrames.Where(f => f.OrderAttrs.Count == 0))
            {
                frame.OrderAttrs.AddRange(attrs);
            }
        }

        /// <summary>
        /// The order panel's width and height are the drawn frame's, to a tenth of a millimetre as its
        /// dimensions show.
        /// </summary>
        private void SetFrameSize()
        {
            var frame = m_canvas.WindowFrame;
            if (frame != null)
            {
                orderInfoControl1.TotalWidth = Math.Round(frame.FrameWidth, 1);
                orderInfoControl1.TotalHeight = Math.Round(frame.FrameHeight, 1);
            }
        }

        /// <summary>
        /// The quick frame tool: the next click on the canvas draws a frame.
        /// </summary>
        private void bbiFrame_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            m_canvas.CommandSelectDrawTool(Frame.ObjectType);
        }

        /// <summary>
        /// An order whose drawing can't be read shows its picture among the photos instead.
        /// </summary>
        private async void LoadCCOrderImage(CCOrderData order)
        {
            if (string.IsNullOrEmpty(order.thumb_url))
                return;
            Image image = await order.thumb_url.GetImageFromUrl();
            if (image != null)
            {
                AddToGallery(order.cc_code, image, order.thumb_url);
            }
        }

        /// <summary>
        /// The price rows in the customer's currency: divided by its exchange rate when it has one.
        /// </summary>
        private Task<Tuple<OrderMoneyMapper, CurrencyData>> CalCuMoneyBycustomer(OrderMoneyMapper mapper, CurrencyData currency, int? customerId)
        {
            double rate = currency.exchange_rate ?? 1;
            if (rate > 0 && rate != 1)
            {
                foreach (var money in mapper.Moneys.Concat(mapper.MoneysEndUser ?? new List<OutitemMoneyEndUserData>()))
                {
                    money.price = money.price / rate;
                    money.money = money.money / rate;
                }
            }
            return Task.FromResult(Tuple.Create(mapper, currency));
        }

        /// <summary>
        /// The photos added in the editor (those with no id yet) go to the store and are filed
        /// under the order.
        /// </summary>
        private async void PostOrderAnnexPhoto(int orderId)
        {
            foreach (var model in imageList.Where(p => p.Id <= 0 && p.Image != null).ToList())
            {
                try
                {
                    using (var stream = new System.IO.MemoryStream())
                    {
                        model.Image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                        var url = OssExtension.Put("annex_photo", stream.ToArray(), ".png");
                        var photo = await MyHttpClient.PostAsJsonAsync<OrderAnnexPhoto>("api/OrderAnnexPhoto/PostOrderAnnexPhoto",
                            new { order_id = orderId, file_url = url, thumb_url = url }, true);
                        model.Id = photo.id;
                        model.Url = url;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }

        /// <summary>
        /// A series chosen in the profile panel (or matched again before an order is saved) brings the
        /// solution clicked in the panel, else its default profile solution, whose profiles the frames take.
        /// </summary>
        private void rightPanel_OnProductSeriesSelected(ProductSeriesData series, bool userSelected)
        {
            if (series == null)
                return;
            SelectedSeriesData = series;
            var solutions = ProfileSolutionHelper.ProfileSolutionDatas ?? new List<ProfileSolutionData>();
            SelectedProfileSolutionData = (userSelected ? rightPanel._currentSolution : null)
                ?? solutions.FirstOrDefault(p => p.series_id == series.id && p.is_default)
                ?? solutions.FirstOrDefault(p => p.series_id == series.id)
                ?? SelectedProfileSolutionData;
            SetFrameProfiles();
            m_canvas.DoInvalidate(true);
        }

        /// <summary>
        /// A loaded drawing keeps its saved series and profile solution: the solution's node is the one
        /// selected in the profile panel (so the tree, taking focus, selects no other series), the frames
        /// take its profiles, and the order panel's size is the drawing's, as after any change of it.
        /// </summary>
        private void ShowLoadedDrawing()
        {
            var tree = rightPanel.ProfileTreeView;
            tree.SelectedNode = tree.Nodes.Cast<System.Windows.Forms.TreeNode>().Where(n => n.Tag == SelectedSeriesData)
                .SelectMany(n => n.Nodes.Cast<System.Windows.Forms.TreeNode>().Where(s => s.Tag == SelectedProfileSolutionData).DefaultIfEmpty(n)).FirstOrDefault();
            SetFrameProfiles();
            orderInfoControl1.SetWidthHeightEnable(m_canvas.WindowFrames.Count == 0);
        }

        /// <summary>
        /// The frames take the chosen series and the profiles of the chosen profile solution.
        /// </summary>
        private void SetFrameProfiles()
        {
            if (SelectedSeriesData == null || SelectedProfileSolutionData == null)
                return;
            var ids = (SelectedProfileSolutionData.cc_profile_solution_item ?? new List<ProfileSolutionItemData>()).Select(i => i.profile_id).ToList();
            var profiles = (ProfileDataHelper.ProfileDatas ?? new List<ProfileData>()).Where(p => ids.Contains(p.id)).ToList();
            foreach (var frame in m_canvas.WindowFrames)
            {
                frame.ProfileSolutionId = SelectedProfileSolutionData.id;
                frame.SetProfiles(profiles, SelectedSeriesData);
            }
        }

        private int GetDefaultAddonSolutionId()
        {
            return SelectedAddonSolutionData == null ? -1 : SelectedAddonSolutionData.id;
        }

        // The tags that count the auxiliary frame's square tubes, and the rows of those tubes.
        private static bool IsAuxFrameSquareBarTag(ScriptTagData t) { return t.calculation == CalculationType.AuxFrameSquareBar; }

        private static bool IsAuxBar(OutitemBomData p) { return p.bar_usage == BomUsage.AuxBar; }

        // Rows whose profile or glass is none of the loaded ones are unchecked.
        private bool IsUncheckedBom(OutitemBomData p) { return p.CCProfile == null; }

        private bool IsUncheckedGlass(OutitemGlassData p) { return p.ccGlass == null; }

        private bool IsBomHiddenFrame(Frame frame) { return frame.HideBom; }

        private double GetBomProfileWeight(OutitemBomData o) { return o.weight; }

        private double GetBomReinforceWeight(OutitemBomData o) { return o.cc_outitem_bom_item == null ? 0 : o.cc_outitem_bom_item.Sum(i => i.weight ?? 0); }

        /// <summary>
        /// One sub-order a frame: its drawing holds that frame alone, its code is the order's with
        /// the frame's number.
        /// </summary>
        private void UpdateSubOrder(List<Frame> frames)
        {
            var content = _modelData.SerializeModel();
            SubOrderList = frames.Select((frame, index) =>
            {
                var model = new DesignModel();
                model.DeserializeModel(content);
                var others = model.ActiveLayer.Objects.Where(o =>
                    o is Frame ? ((Frame)o).Guid != frame.Guid
                    : o is Mullion ? ((Mullion)o).DockingFrameId != frame.Guid
                    : o is ClosedObjectLite && ((ClosedObjectLite)o).DockingFrameId != frame.Guid).ToList();
                model.DeleteObjects(others);
                var order = new CCOrderData
                {
                    cc_code = string.Format("{0}-{1}", OrderInfoData.cc_code, index + 1),
                    content = model.SerializeModel(),
                    script_id = frame.ScriptId
                };
                return new OrderOutitemMapper { CadOrder = order };
            }).ToList();
        }

        private void UploadSubOrderImage(OrderOutitemMapper subOrder)
        {
            subOrder.CadOrder.UploadWindowImageToOss("order");
        }

        /// <summary>
        /// The next new order starts from the attributes of the one just saved.
        /// </summary>
        private void SaveOrderMemory(OrderFullData fullData)
        {
            if (fullData.OrderInfo != null && fullData.OrderInfo.orderAttrs != null)
            {
                OrderAttrs = fullData.OrderInfo.orderAttrs;
            }
        }
    }
}
