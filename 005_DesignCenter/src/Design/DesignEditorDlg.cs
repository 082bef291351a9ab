/*
 * Loads the data that the design editor form needs. Several async void loaders create a helper,
 * attach its handlers and await its load. LoadDesignData fills the design content from a content
 * URL or from the design API by id, converts it into the canvas model, and then either sets up the
 * order info for a canvas without frames or raises shownCompleted. LoadOutitemMaterials fetches an
 * order's out-item materials into bom, addon and glass lists, with appended and manual subsets,
 * which these methods share with the rest of the form.
 */
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Helper;
using CydeTo.Localization;
using Canvas;
using Canvas.Extension;
using Canvas.MyDrawTools;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DesignCenter.Design
{
    public partial class DesignEditorDlg : CydeTo.MainFrame.MdiBaseModule, Canvas.ICanvasOwner
    {
        /// <summary>
        /// Because it is async void, callers cannot await it; the error handler only shows a fixed
        /// message box and ignores the exception.
        /// </summary>
        private async void LoadSashOpenWayData()
        {
            SashOpenWayHelper helper = new SashOpenWayHelper();
            helper.OnErrorOccurred += ex => XtraMessageBox.Show("加载推拉勾企配置数据失败", CydeTo.Program.Vendor);
            await helper.LoadOpenWayData(false);
        }

        private async void LoadRelationData()
        {
            RelationManager manager = new RelationManager();
            await manager.LoadData(false);
        }

        private async Task LoadDesignData()
        {
            // With no design, only the order info control is loaded from the canvas window frame,
            // and no waiting indicator is shown.
            if (_designData == null)
            {
                orderInfoControl1.LoadDataSource(m_canvas.WindowFrame, false, false);
                return;
            }
            // The names are copied before the download, so they stay set even if loading fails.
            _filename = _designData.name;
            _filename_Eng = _designData.english;
            try
            {
                WaitHelper.StartWaiting(this);
                // A content URL is downloaded as raw bytes; without one, the whole design is
                // fetched by id and only its content is kept.
                if (!string.IsNullOrEmpty(_designData.content_url))
                {
                    _designData.content = await MyHttpClient.GetByte(_designData.content_url);
                }
                else
                {
                    DesignData designData = await MyHttpClient.GetAsyncData2<DesignData>("api/CCDesign/Getcc_design/" + _designData.id);
                    _designData.content = designData.content;
                }
                await DesignDataToModel(_designData);
                // When the converted model has no Frame objects, the order info is built from the
                // active layer's order attributes, with -1 when script_id is null; shownCompleted
                // fires only when frames exist.
                if (m_canvas.GetDrawObjects<Frame>().Count == 0)
                {
                    orderInfoControl1.LoadNullFrameDataSource(((DrawingLayer)m_canvas.Model.ActiveLayer).OrderAttrs, _designData.script_id ?? -1);
                }
                else if (shownCompleted != null)
                {
                    shownCompleted();
                }
            }
            catch (Exception)
            {
                // Any failure in the fetch or the model conversion ends here, and the finally
                // block stops the waiting indicator in both outcomes.
                XtraMessageBox.Show(string.Format(MessageInfo.LoadErrorMsg, CommonWords.Template), CydeTo.Program.Vendor);
            }
            finally
            {
                WaitHelper.StopWaiting();
            }
        }

        private async void LoadProcessCostData()
        {
            CCProcessCostDataHelper helper = new CCProcessCostDataHelper();
            helper.OnErrorOccurred += ex => XtraMessageBox.Show(string.Format(MessageInfo.LoadInfoErrorMsg, CommonWords.ProcessCost), CydeTo.Program.Vendor);
            await helper.LoadData(false);
        }

        private async Task LoadCurrentOrderOutitems()
        {
            if (_currentOrder != null)
            {
                await LoadOutitemMaterials(_currentOrder.id);
            }
        }

        private async Task LoadCCOrderOutitems()
        {
            if (_ccOrderData != null)
            {
                // Uses order_id when it has a value, otherwise the negated id; for example, id 42
                // with no order_id queries order_id=-42.
                await LoadOutitemMaterials(_ccOrderData.order_id.HasValue ? _ccOrderData.order_id.Value : (-_ccOrderData.id));
            }
        }

        private async Task LoadOutitemMaterials(int id)
        {
            string url = string.Format("api/CCOutitem/GetOutitemMaterialByOrderId?order_id={0}", id);
            try
            {
                OrderOutitemMapper orderOutitemMapper = await MyHttpClient.GetAsyncData2<OrderOutitemMapper>(url);
                List<OutitemBomData> outitemBoms = orderOutitemMapper.OutitemBomList;
                // The original list is the fetched list itself, while the working list is a
                // separate copy, so adding to or removing from the working list leaves the
                // original unchanged.
                _originalOutitemBoms = outitemBoms;
                _outitemBomList = new List<OutitemBomData>(outitemBoms);
                // The appended and manual subsets are filtered from the fetched list with the
                // predicate methods.
                _appendOutitemBomList = outitemBoms.Where(IsAppendedBom).ToList();
                _manualOutitemBomList = outitemBoms.Where(IsManualBom).ToList();
                List<OutitemAddonData> outitemAddons = orderOutitemMapper.OutitemAddonList;
                _outitemAddonList = outitemAddons;
                _appendOutitemAddonList = outitemAddons.Where(IsAppendedAddon).ToList();
                _manualOutitemAddonList = outitemAddons.Where(IsManualAddon).ToList();
                _outitemGlassList = orderOutitemMapper.OutitemGlassList;
                _appendOutitemGlassList = orderOutitemMapper.OutitemGlassList.Where(IsAppendedGlass).ToList();
                // The XOR is true only when IsBomListModify differs from the value seen at the
                // last load, so ResetBomId runs over the append list once per change of the flag,
                // not on every reload.
                if (IsBomListModify ^ IsBomListModifyLatest)
                {
                    _appendOutitemBomList.ForEach(ResetBomId);
                }
                IsBomListModifyLatest = IsBomListModify;
            }
            catch (Exception)
            {
                // On failure, every list is replaced with an empty one so later code never sees
                // null. IsBomListModifyLatest is left unchanged.
                _originalOutitemBoms = new List<OutitemBomData>();
                _outitemBomList = new List<OutitemBomData>();
                _appendOutitemBomList = new List<OutitemBomData>();
                _manualOutitemBomList = new List<OutitemBomData>();
                _outitemAddonList = new List<OutitemAddonData>();
                _appendOutitemAddonList = new List<OutitemAddonData>();
                _manualOutitemAddonList = new List<OutitemAddonData>();
                _outitemGlassList = new List<OutitemGlassData>();
                _appendOutitemGlassList = new List<OutitemGlassData>();
            }
        }

        private async void LoadColorMoneySolutionData()
        {
            CCColorMoneySolutionDataHelper helper = new CCColorMoneySolutionDataHelper();
            // Both the failure and the completion are handled by named methods of this form.
            helper.OnErrorOccurred += OnColorMoneySolutionLoadFailed;
            helper.OnLoadDataCompleted += OnColorMoneySolutionLoaded;
            await helper.LoadData(false);
        }
    }
}
