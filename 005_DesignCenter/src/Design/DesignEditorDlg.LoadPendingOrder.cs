/*
 * Loads a pending intention order into the design editor. For a new order it prepares a blank
 * editor; for an existing one it refetches the order from the server and rebuilds its drawing,
 * profile selections and order info panel. LoadCCOrder does the main work, while
 * ShowPendingOrderView and ShowPendingOrderInfo wrap loading calls and then set the editor mode
 * and enable saving. During loading the shared _isLoadingData flag is raised so that modification
 * events wait until initialization ends, and EditorMode stays NotEdit until the load finishes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Canvas;
using Canvas.Extension;
using Canvas.UiTools;
using Canvas.MyDrawTools;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.MainFrame;
using CydeTo.Localization;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;

namespace DesignCenter.Design
{
    public partial class DesignEditorDlg : MdiBaseModule, ICanvasOwner
    {
        /// <summary>
        /// 载入待处理意向单内容
        /// </summary>
        /// <param name="ccOrder"></param>
        public async System.Threading.Tasks.Task LoadCCOrder(CCOrderData ccOrder, bool needAutoSetProfile = false)
        {
            // Raised first and lowered on every exit of this method, either just before the early
            // return or in the finally block.
            this._isLoadingData = true;

            EditorMode = Canvas.UiTools.EditorMode.NotEdit;
            _ccOrderData = ccOrder;
            await LoadCCorderOutitem();
            // A null order means a new pending order, so the form is set up for creation and no
            // server request is made.
            if (_ccOrderData == null)
            {
                this.Text = CommonWords.AddPending;
                orderInfoControl1.LoadDataSource(m_canvas.SelectFrame, true);
                // Customer linkage runs only when a finance order group is attached and its
                // customer id is a positive value; a null or zero id skips it.
                if (this._financeOrderGroup != null &&
                    this._financeOrderGroup.customer_id != null &&
                    this._financeOrderGroup.customer_id > 0)
                {
                    //订单联动
                    await orderInfoControl1.SetCustomer(this._financeOrderGroup.customer_id.Value);
                }

                if (this._financeOrderGroup != null)
                {
                    this.orderInfoControl1.SetEndUser(this._financeOrderGroup.buyer, this._financeOrderGroup.buyer_phone,
                        this._financeOrderGroup.buyer_address, this._financeOrderGroup.due_date, this._financeOrderGroup.handle_time,
                        _financeOrderGroup.brand_name, this._financeOrderGroup.is_install_upper);
                }
                // Lowered here because this branch returns outside the try/finally below, and it
                // is lowered before the quick frame command runs.
                this._isLoadingData = false;
                if (Program.CurrentUserEntity.Parameters.cc_enableFrameQuick)
                {
                    this.bbiFrame_ItemClick(null, null);
                }
                return;
            }

            this.Text = string.Format("编辑意向单：{0}", _ccOrderData.cc_code);

            if (this._financeOrderGroup != null &&
                this._financeOrderGroup.customer_id != null &&
                this._financeOrderGroup.customer_id > 0)
            {
                //订单联动
                await orderInfoControl1.SetCustomer(this._financeOrderGroup.customer_id.Value);
            }

            // Saving is allowed only for Canceled, Confirm, Pending and PendingCanceled orders;
            // any other status leaves the save button disabled.
            this.bbiSave.Enabled = (_ccOrderData.status == CCOrderStatus.Canceled ||
               _ccOrderData.status == CCOrderStatus.Confirm ||
               _ccOrderData.status == CCOrderStatus.Pending ||
               _ccOrderData.status == CCOrderStatus.PendingCanceled);

            try
            {
                WaitHelper.StartWaiting(this);

                // Replaces the passed-in order with the full record fetched by id. The status
                // checked above comes from the caller's copy, while everything below uses the
                // server copy.
                _ccOrderData = await MyHttpClient.GetAsyncData2<CCOrderData>(string.Format("api/CCOrder/Getcc_order/{0}", _ccOrderData.id));

                // Reassigned so that later reads through ccOrder see the fetched record rather
                // than the caller's object.
                ccOrder = this._ccOrderData;
                if (!string.IsNullOrEmpty(_ccOrderData.content_data_url))
                {
                    _ccOrderData.content = await MyHttpClient.GetByte(_ccOrderData.content_data_url);
                }

                // Buyer data comes from the order, but due date, brand and upper-install flag come
                // from the finance group; without a group they fall back to the current time, null
                // and false.
                this.orderInfoControl1.SetEndUser(ccOrder.buyer, ccOrder.buyer_phone,
                        ccOrder.project_addr, this._financeOrderGroup != null ? this._financeOrderGroup.due_date : DateTime.Now, ccOrder.handle_time,
                        this._financeOrderGroup != null ? _financeOrderGroup.brand_name : null, this._financeOrderGroup != null && _financeOrderGroup.is_install_upper);

                // The saved model bytes take precedence, and the design JSON is used only when
                // there are no bytes. When both are missing, the else branch still runs with the
                // empty content.
                if ((_ccOrderData.content == null || _ccOrderData.content.Length == 0) &&
                    !string.IsNullOrEmpty(_ccOrderData.agency_window_design))
                {
                    var window = KShowDrawData.DeserializeFromJson(_ccOrderData.agency_window_design);
                    if (window != null)
                    {
                        _modelData.ConvertToCCDrawObject(this.m_canvas.CanvasWrapper, window); 
                    }
                    else
                    {
                        // If the JSON yields no drawing, the order's image is loaded instead.
                        LoadCCOrderImage(_ccOrderData);
                    }  
                }
                else
                {
                    _modelData.DeserializeModel(_ccOrderData.content);
                } 
                // These steps rebuild frames, profile data and the top view from the freshly
                // loaded model, so they must follow the deserialization above.
                Frame.InitFrames(m_canvas, this._modelData.ActiveLayer as DrawingLayer);
                this.ResetProfileData();
                this.UpdateTopView();
                this.m_canvas.DoInvalidate(true);
                this.SetNullFrameScriptId();
                // LoadProfileData returns a pair: Item1 is the profile solution and Item2 the
                // addon solution for the order's stored ids.
                this.SelectedProfileSolutionData = this.rightPanel.LoadProfileData(ccOrder.profile_solution_id, ccOrder.addon_solution_id).Item1;
                this.SelectedAddonSolutionData = this.rightPanel.LoadProfileData(ccOrder.profile_solution_id, ccOrder.addon_solution_id).Item2;
                this.SelectedSeriesData = this.rightPanel._currentSeries;
                this.ShowLoadedDrawing();
                if (needAutoSetProfile)
                {
                    var profileBelFilter = new CydeTo.DataTools.ProfileSolutionHelper();
                    // The completion handler is empty, so nothing is applied when the helper
                    // finishes loading its data.
                    profileBelFilter.OnLoadDataCompleted += () =>
                    {
                    };
                    profileBelFilter.LoadData(false);
                }

                await LoadOrderGroupThumbAsync(this._ccOrderData);

                //载入意向单产品
                this.orderInfoControl1.LoadDataSource(ccOrder, this.m_canvas.WindowFrame, true);
                // Optional callback, raised once the drawing, thumbnail and order info are in
                // place.
                if(shownCompleted!=null)
                {
                    shownCompleted();
                }
                WaitHelper.StopWaiting();
            }
            catch (Exception e)
            {
                ((DrawingLayer)this._modelData.ActiveLayer).GetDrawObjects().Clear();
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(string.Format(MessageInfo.LoadErrorMsg, CommonWords.PendingOrder), Program.Vendor);

            }
            finally
            {
                //初始化结束后才可触发修改事件，
                _isLoadingData = false;
            }
        }

        /// <summary>
        /// 意向单页面
        /// </summary>
        /// <param name="ccOrder"></param>
        /// <param name="needAutoSetProfile"></param>
        /// <returns></returns>
        public async void ShowPendingOrderView(CCOrderData ccOrder, bool needAutoSetProfile=false)
        {
            // Loads through the CCOrderData overload with automatic profile setup off, then
            // switches to PendingOrder mode in place of the NotEdit mode set during loading.
            await ShowPendingOrderInfo(ccOrder, false);
            this.EditorMode = Canvas.UiTools.EditorMode.PendingOrder;
            this.bbiSave.Enabled = true;
        }

        /// <summary>
        /// 载入下单到生产的意向单
        /// </summary>
        /// <param name="orderData"></param>
        /// <param name="needAutoSetProfile"></param>
        /// <param name="editmode"></param>
        public async System.Threading.Tasks.Task ShowPendingOrderInfo(OrderData orderData, bool needAutoSetProfile = false, EditorMode editmode = Canvas.UiTools.EditorMode.Order)
        {
            Action<CCOrderData> loadEditExtAction = null;
            try
            {
                string pending_ordercode = null;
                AddonSolutionHelper addonSolutionHelper = null;
                this._isLoadingData = true;
                 

                this.Text = CommonWords.OrderInfo;
                // Editing stays disabled while the order behind cc_order_id and cc_order_item_id
                // loads.
                EditorMode = Canvas.UiTools.EditorMode.NotEdit;
                try
                {
                    //获取此单信息 
                    await ShowPendingOrderInfo(orderData.cc_order_id, orderData.cc_order_item_id, needAutoSetProfile, editmode);
                }
                catch (Exception e)
                {
                    // On failure the editor falls back to PendingOrder mode rather than the
                    // requested mode, and it returns without enabling save.
                    WaitHelper.StopWaiting();
                    this.EditorMode = Canvas.UiTools.EditorMode.PendingOrder;
                    XtraMessageBox.Show(string.Format(MessageInfo.LoadErrorMsg, CommonWords.PendingOrder));
                    return;
                }
                // Reached only after a successful load; the caller's mode defaults to Order.
                this.EditorMode = editmode;
                this.bbiSave.Enabled = true;
            }
            finally
            {
                if (loadEditExtAction != null)
                {
                    loadEditExtAction(null);
                }
            }
        }

    }
}
