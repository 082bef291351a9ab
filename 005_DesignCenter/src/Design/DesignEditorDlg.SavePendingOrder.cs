/*
 * Saves the drawing open in the design editor as a pending order. Save first checks the user's
 * privileges and glass validity. For non-agent users it also checks that a profile solution is
 * chosen and that every profile and glass matched the configuration. It then builds a CCOrderData
 * from the canvas model and the item lists, and compares freshly computed money, end-user money
 * and cost lines with those stored on the existing order, sometimes through comparison dialogs. A
 * new order is posted and an existing one is put as one OrderFullData. The wait indicator is
 * stopped before each dialog and restarted afterwards, and every failure path returns false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using CydeTo.Model;
using Canvas;
using Canvas.MyDrawTools;
using System.Threading.Tasks;
using System.Net.Http;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.MainFrame;
using System.Linq;
using Canvas.Extension;
using CydeTo.Extensions;
using CydeTo.AnalysisService;
using Newtonsoft.Json;
using System.Web;
using CydeTo.Helper;
using XWidgets;
using Canvas.Helper;
using CydeTo.Config;
using CydeTo.Localization;
using DesignCenter.QuoteTools;

namespace DesignCenter.Design
{
    /// <summary>
    /// Signature of the callback that Save invokes through saveOrderEventHandle once the server has
    /// accepted the order, passing the order the server returned.
    /// </summary>
    public delegate void SaveOrderEventHandle(CCOrderData ccOrder);
    public partial class DesignEditorDlg : MdiBaseModule, ICanvasOwner
    {

        #region Save

        /// <summary>
        /// Returns true only when the post or put succeeded and its follow-up ran. Every validation
        /// stop, user cancel and exception returns false after stopping the wait indicator.
        /// </summary>
        private async Task<bool> Save()
        {
            // Saving is allowed to admins, to users holding any one of the three pending-order
            // privileges, or when AddPendingOrderFirstTime is set. Everyone else gets the
            // privilege message and nothing is checked or sent.
            var privilegeActions = CydeTo.Program.CurrentUserEntity.PrivilegeActionList;
            if (!privilegeActions.Any(
                    p => p.action == EnumOperatorPrivilegeType.AddPendingOrderToBuffer || p.action == EnumOperatorPrivilegeType.ModifyPendingOrder || p.action == EnumOperatorPrivilegeType.ModifyPendingAgentOrder)
                && !CydeTo.Program.CurrentUserEntity.IsAdmin && !AddPendingOrderFirstTime)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(MessageInfo.ModifyPendingOrderPrivilege, Program.Vendor);
                return false;
            }
            try
            {
                // Glass validation runs only when the canvas has window frames, over the glass of
                // all frames flattened into one sequence. A failed validation returns before the
                // wait indicator has been started.
                if (this.m_canvas.WindowFrames.Any()
                    && !global::Canvas.Helper.GlassValidateHelper.Validate(
                        this.m_canvas.WindowFrames.SelectMany(p => p.GlassList)))
                {
                    WaitHelper.StopWaiting();
                    return false;
                }
                WaitHelper.StartWaiting(this);
                AnalysisService.MasterSavePending();

                #region 软件端校验是否符合配置表
                // 软件端加载配置表
                if (!Program.CurrentUserEntity.IsAgent)
                {
                    // isExist stays true unless the user had to pick a solution in the BOM list.
                    // isValid, taken from that dialog's second result, chooses between rebuilding
                    // the item mappers and only recommitting frame info.
                    bool isExist = true;
                    bool isValid = true;
                    // A drawing with no profile solution selected makes the user pick one from the
                    // BOM list. Cancelling aborts the save and stops the wait indicator, and the
                    // save button stays as it was.
                    if (this.m_canvas.GetDrawObjects<IDrawObject>().Count > 0 && this.SelectedProfileSolutionData == null)
                    {
                        Tuple<bool, bool> tuple = await ShowBomListDlg();
                        isValid = tuple.Item2;
                        if (!tuple.Item1)
                        {
                            WaitHelper.StopWaiting();
                            return false;
                        }

                        // Clearing isExist means the missing-profile check below is skipped for a
                        // solution the user has just picked.
                        isExist = false;
                    }

                    // The save button is turned off before the item lists are rebuilt; nothing
                    // later in this method turns it back on.
                    bbiSave.Enabled = false;
                    if (isValid)
                    {
                        await FillOuitemMapper2(true);
                    }
                    else
                    {
                        ReCommitFrameInfo();
                    }

                    // When the checkProfile parameter is on, any BOM item without a matched
                    // profile stops the save with a message. The user cannot choose to continue.
                    if (this._outitemBomList.Any(p => p.CCProfile == null) && Program.CurrentUserEntity.Parameters.cc_checkProfileOnSavingOrder && isExist)
                    {
                        WaitHelper.StopWaiting();
                        XtraMessageBox.Show(MessageInfo.SystemDetectsWindowComponent, Program.Vendor);

                        return false;

                    }
                    // A glass item without a matched glass only warns. Answering Yes restarts the
                    // wait indicator and the save goes on; No returns false.
                    if (_outitemGlassList.Any(p => p.ccGlass == null) && Program.CurrentUserEntity.Parameters.cc_checkGlassOnSavingOrder)
                    {
                        WaitHelper.StopWaiting();
                        if (XtraMessageBox.Show(MessageInfo.SystemDetectsWindowGlassYesNo, Program.Vendor, MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return false;
                        }
                        WaitHelper.StartWaiting(this);
                    }
                }
                #endregion

                // The client is disposed when this block ends, after the post or put and the
                // follow-up dialogs.
                using (var httpClient = MyHttpClient.GetHttpClient(""))
                {
                    // A missing _ccOrderData means a brand-new order: id -1, discount 10, money 0,
                    // source 估价 and the current time. Otherwise the existing values are carried
                    // over. order_id prefers _currentOrder.id and falls back to the existing
                    // order_id or -1.
                    int? orderId = _ccOrderData == null ? -1 : _ccOrderData.order_id;
                    var order = new CCOrderData()
                    {
                        id = _ccOrderData == null ? -1 : _ccOrderData.id,
                        content = _modelData.SerializeModel(),
                        emf_data = new byte[0],

                        top_view_data = this.rightPanel.ProfileTreeView.GetTopViewData(_topView),
                        designer = _ccOrderData == null || _ccOrderData.designer == null ? CydeTo.Program.CurrentUserEntity.name : _ccOrderData.designer,

                        order_id = _currentOrder == null ? orderId : _currentOrder.id,
                        discount = _ccOrderData == null ? 10 : _ccOrderData.discount,
                        money = _ccOrderData == null ? 0 : _ccOrderData.money,
                        source = _ccOrderData == null ? CCOrderSource.估价 : _ccOrderData.source,
                        cc_customer_design_id = _ccOrderData == null ? 0 : _ccOrderData.cc_customer_design_id,
                        create_time = _ccOrderData == null ? DateTime.Now : _ccOrderData.create_time,
                    };
                    // The three costs are sums over the current item lists. For example, BOM costs
                    // of 120 and 80 give a profile_cost of 200.
                    order.profile_solution_id = await GetProfileSolutionId();
                    order.profile_solution_name = SelectedProfileSolutionData == null ? "" : SelectedProfileSolutionData.solution_name;
                    order.addon_solution_id = SelectedAddonSolutionData == null ? -1 :SelectedAddonSolutionData.id;
                    order.addon_solution_name = SelectedAddonSolutionData == null ? "" : SelectedAddonSolutionData.solution_name;
                    order.profile_cost = this._outitemBomList.Sum(GetBomCost);
                    order.glass_cost = this._outitemGlassList.Sum(GetGlassCost);
                    order.addon_cost = this._outitemAddonList.Sum(GetAddonCost);
                    order.thumb_url = _ccOrderData == null ? "" : _ccOrderData.thumb_url;
                    order.emf_url = _ccOrderData == null ? "" : _ccOrderData.emf_url;
                    order.top_view_url = _ccOrderData == null ? "" : _ccOrderData.top_view_url;
                    order.wall_container_url = _ccOrderData == null ? "" : _ccOrderData.wall_container_url;
                    order.status = _hasStatus ? CCOrderStatus.DrawingHadCreated : (_ccOrderData == null ? CCOrderStatus.Default : _ccOrderData.status);
                    order.count = orderInfoControl1.DataSource.count;
                    order.buyer = orderInfoControl1.DataSource.endUserName;
                    order.buyer_phone = orderInfoControl1.DataSource.endUserPhone;
                    order.project_addr = orderInfoControl1.DataSource.endUserAddr;
                    order.content_data_url = _ccOrderData == null ? "" : _ccOrderData.content_data_url;
                    order.emf_data_url = _ccOrderData == null ? "" : _ccOrderData.emf_data_url;
                    order.topview_data_url = _ccOrderData == null ? "" : _ccOrderData.topview_data_url;
                    order.location = _ccOrderData == null ? "" : _ccOrderData.location;
                    order.user_name = _ccOrderData == null
                        ? (CydeTo.Program.CurrentUserEntity.User == null ? "" : CydeTo.Program.CurrentUserEntity.User.username)
                        : _ccOrderData.user_name;
                    order.user_id = _ccOrderData == null
                        ? (CydeTo.Program.CurrentUserEntity.User == null ? 0 : CydeTo.Program.CurrentUserEntity.User.id)
                        : _ccOrderData.user_id;
                    // The area is the computed area of one unit times the count on the order form.
                    // For example, 2.5 with a count of 3 gives 7.5.
                    order.area = (await GetComputedArea()) * orderInfoControl1.Count;

                    // orderOrderMoneyMapper holds the money lines already stored on the order, or
                    // an empty list when there are none. orderMoneyMapper, created below, holds
                    // the freshly computed lines.
                    var orderOrderMoneyMapper = new OrderMoneyMapper();
                    orderOrderMoneyMapper.Moneys = _ccOrderData == null ? null : _ccOrderData.OutitemMoneys;
                    if (orderOrderMoneyMapper.Moneys == null)
                    {
                        orderOrderMoneyMapper.Moneys = new List<OutitemMoneyData>();
                    }
                    // CompileMoney yields the money lines and the end-user money lines. Both are
                    // then adjusted for the order's customer, and only the adjusted mapper is used
                    // afterwards.
                    var computedMoney = await CompileMoney();
                    CurrencyData currency = new CurrencyData();
                    OrderMoneyMapper orderMoneyMapper = new OrderMoneyMapper();
                    orderMoneyMapper.Moneys = computedMoney.Item1;
                    orderMoneyMapper.MoneysEndUser = computedMoney.Item2;
                    var result = await CalCuMoneyBycustomer(orderMoneyMapper, currency, order.customer_id);
                    orderMoneyMapper = result.Item1;

                    List<OutitemMoneyData> neMoneys;
                    // With cc_autoHideZeroMoney on, recomputed lines of zero or negative money are
                    // dropped before the comparison.
                    if (CydeTo.Program.CurrentUserEntity.Parameters.cc_autoHideZeroMoney)
                    {
                        neMoneys = orderMoneyMapper.Moneys.Where(p => p.money > 0).ToList();
                    }
                    else
                    {
                        neMoneys = orderMoneyMapper.Moneys.ToList();
                    }

                    //将没有被匹配到的项目加入neMoneys
                    if (orderOrderMoneyMapper.Moneys != null && orderOrderMoneyMapper.Moneys.Count > 0)
                    {
                        // Stored lines with a negative product_id are appended unchanged. For
                        // example, stored {A(product 5), M(product -1)} and new {A} give neMoneys
                        // {A, M}.
                        var notExists = orderOrderMoneyMapper.Moneys.Where(p => p.product_id < 0).ToList();
                        if (notExists.Count > 0)
                        {
                            neMoneys.AddRange(notExists);
                        }
                    }

                    // When nothing was stored, or OutitemMoneyData.Same finds the two lists the
                    // same, the new lines are taken without asking. Otherwise the stored lines
                    // stay unless the branches below replace them.
                    if (orderOrderMoneyMapper.Moneys.Count == 0 || OutitemMoneyData.Same(orderOrderMoneyMapper.Moneys.ToList(), neMoneys))
                    {
                        orderOrderMoneyMapper.Moneys = neMoneys.ToList();
                    }
                    else
                    {
                        bool isSee;
                        if (CydeTo.Program.CurrentUserEntity.IsAdmin == false)
                        {
                            // Non-admins may review the difference only when they hold both
                            // SeeAmountBeforeSave and ModifyAmount.
                            isSee = privilegeActions.Any(
                                p => p.action == CydeTo.DataTools.EnumOperatorPrivilegeType.SeeAmountBeforeSave) &&
                                    privilegeActions.Any(
                                        p => p.action == CydeTo.DataTools.EnumOperatorPrivilegeType.ModifyAmount);
                        }
                        else
                        {
                            isSee = true;
                        }
                        // The comparison is offered only when old money is not preferred and the
                        // user has no agency. In every other case the stored money lines are kept
                        // as they are.
                        if (CydeTo.Program.CurrentUserEntity.Parameters.cc_priority_use_oldmoney == false
                            && CydeTo.Program.CurrentUserEntity.Agency == null)
                        {
                            WaitHelper.StopWaiting();
                            if (isSee)
                            {
                                // The dialog replaces the stored lines only through
                                // OnUserNewMoneyCompleted. If the dialog closes without raising
                                // it, the stored lines are saved.
                                using (OutitemMoneyListContrastDlg moneyListContrastDlg = new OutitemMoneyListContrastDlg(orderOrderMoneyMapper.Moneys.ToList(), neMoneys.ToList(), false))
                                {
                                    moneyListContrastDlg.OnUserNewMoneyCompleted += (moneys => orderOrderMoneyMapper.Moneys = moneys);
                                    moneyListContrastDlg.ShowDialog(this);
                                }
                            }
                            else
                            {
                                // Users without review rights keep the stored lines. The exception
                                // is an order whose quote_type has the value 无报价, which takes the
                                // new lines. The notice is shown in both cases.
                                if (_ccOrderData != null)
                                {
                                    if (_ccOrderData.quote_type == QuoteType.无报价 && _ccOrderData.quote_type.HasValue)
                                    {
                                        orderOrderMoneyMapper.Moneys = neMoneys.ToList();
                                    }
                                }
                                XtraMessageBox.Show("检测到报价有变化，由于您没有修改报价的权限，请联系管理员进行修改!", Program.Vendor);
                            }
                            WaitHelper.StartWaiting(this);
                        }
                    }
                    // Freshly compiled cost lines are used only when the existing order has no
                    // stored costs. Any stored costs replace them a few steps below.
                    var addComputed = await CompileCost();
                    List<OutitemMoneyEndUserData> neMoneysEndUser = orderMoneyMapper.MoneysEndUser.ToList();
                    var OtherNotMatchedMoneysEus = _ccOrderData == null || _ccOrderData.OutitemEndUserMoneys == null ? null : _ccOrderData.OutitemEndUserMoneys.ToList();
                    // End-user money is compared only when stored end-user lines exist and differ.
                    // Agency users see a comparison dialog unless old money is preferred, and all
                    // other users keep the stored lines silently.
                    if ((OtherNotMatchedMoneysEus != null && OtherNotMatchedMoneysEus.Count != 0) && !OutitemMoneyEndUserData.Same(OtherNotMatchedMoneysEus, neMoneysEndUser))
                    {
                        if (CydeTo.Program.CurrentUserEntity.Parameters.cc_priority_use_oldmoney == false && CydeTo.Program.CurrentUserEntity.Agency != null)
                        {
                            WaitHelper.StopWaiting();
                            using (OutitemMoneyEndUserListContrastDlg moneyListContrastDlg = new OutitemMoneyEndUserListContrastDlg(OtherNotMatchedMoneysEus, neMoneysEndUser, false))
                            {
                                // Completing the dialog swaps in the chosen end-user lines.
                                // Closing it without completing keeps the recomputed ones.
                                moneyListContrastDlg.OnUserNewMoneyCompleted += (moneyendusers => neMoneysEndUser = (moneyendusers));
                                moneyListContrastDlg.ShowDialog(this);
                            }
                            WaitHelper.StartWaiting(this);
                        }
                        else
                        {
                            neMoneysEndUser = OtherNotMatchedMoneysEus;
                        }
                    }
                    var _ccOrderDataOriginalCosts = _ccOrderData == null || _ccOrderData.OutitemCosts == null ? null : _ccOrderData.OutitemCosts.ToList();
                    if (_ccOrderDataOriginalCosts != null && _ccOrderDataOriginalCosts.Count > 0)
                    {
                        addComputed = _ccOrderDataOriginalCosts;
                    }


                    // Zero filtering runs again here because carried-over stored lines and stored
                    // costs may still hold zero-money entries.
                    if (CydeTo.Program.CurrentUserEntity.Parameters.cc_autoHideZeroMoney)
                    {
                        orderOrderMoneyMapper.Moneys = orderOrderMoneyMapper.Moneys.Where(p => p.money > 0).ToList();
                        neMoneysEndUser = neMoneysEndUser.Where(p => p.money > 0).ToList();
                        addComputed = addComputed.Where(p => p.money > 0).ToList();
                    }

                    // Each BOM, glass and addon item is recomputed right before the lists are
                    // handed to the mapper. The sent data therefore reflects the current layout.
                    _outitemBomList.ForEach(p => p.UpdateInnerLayout());
                    _outitemGlassList.ForEach(p => p.CCompute());
                    _outitemAddonList.ForEach(p => p.CCompute());

                    var orderOutitemMapper = new OrderOutitemMapper();
                    // CadOrder is the same object as order, so the status and source set further
                    // down through fullData.OrderMapper.CadOrder change order itself.
                    orderOutitemMapper.CadOrder = order;
                    orderOutitemMapper.OutitemBomList = _outitemBomList;
                    orderOutitemMapper.OutitemGlassList = _outitemGlassList;
                    orderOutitemMapper.OutitemAddonList = _outitemAddonList;
                    orderOutitemMapper.OutitemMoneyList = orderOrderMoneyMapper.Moneys.ToList();
                    orderOutitemMapper.OutitemMoneyEndUserList = neMoneysEndUser;
                    orderOutitemMapper.OutitemCostList = addComputed;
                    orderOutitemMapper.OutitemTagList = outitemTagDatas;
                    orderOutitemMapper.ProcessStepPriceList = this.processStepPriceDatas;
                    orderOutitemMapper.OrderAttrs = OrderInfoData.orderAttrs;
                    // Validation logs are collected here and attached to the order info before it
                    // is sent. A failed validation stops the wait indicator and returns.
                    if (!(await ValidateOrder(orderValidationLogs)))
                    {
                        WaitHelper.StopWaiting();
                        return false;
                    }
                    // ccOrder starts as the loaded order. A null value or an id of zero or less
                    // sends the data as a new order; otherwise it is sent as an update.
                    var fullData = new OrderFullData() { OrderInfo = OrderInfoData, OrderMapper = orderOutitemMapper };
                    CCOrderData ccOrder = this._ccOrderData;
                    // A code is assigned only inside a finance order group and only when cc_code
                    // is still blank. It becomes one more than the highest number found among the
                    // group's orders.
                    if (this._financeOrderGroup != null && fullData.OrderInfo != null && fullData.OrderMapper != null && string.IsNullOrWhiteSpace(fullData.OrderInfo.cc_code))
                    {
                        int nownum = 0;
                        Action<string> takePendingOrderNumber = (orderNo) =>
                        {
                            // Pending-order locations are read after the first '-', or as a whole
                            // when there is none. A text that is not numeric makes Convert.ToInt32
                            // throw, and the catch block reports a save error.
                            var tmpno = orderNo.Substring(orderNo.IndexOf("-") + 1);
                            var no = Convert.ToInt32(tmpno);
                            if (nownum < no)
                            {
                                nownum = no;
                            }
                        };
                        Action<string> takeOrderNumber = (orderNo) =>
                        {
                            // Order locations skip their first three characters. For example,
                            // pending locations "X-004" and "X-007" with order "ABC012" give a
                            // maximum of 12 and the code "013".
                            orderNo = orderNo.Substring(3);
                            var no = Convert.ToInt32(orderNo);
                            if (nownum < no)
                            {
                                nownum = no;
                            }
                        };
                        if (this._financeOrderGroup.CCOrders != null)
                        {
                            this._financeOrderGroup.CCOrders.ConvertAll(p => p.location).ForEach(takePendingOrderNumber);
                        }
                        if (this._financeOrderGroup.Orders != null)
                        {
                            this._financeOrderGroup.Orders.ConvertAll(p => p.location).ForEach(takeOrderNumber);
                        }
                        // D3 pads to at least three digits. 999 plus one prints as "1000".
                        var newCode = string.Format("{0:D3}", nownum + 1);
                        fullData.OrderInfo.cc_code = newCode;
                        // The advertisingNumber attribute, when present, is set to the same new
                        // code so the attribute and cc_code agree.
                        if (fullData.OrderInfo.orderAttrs != null && fullData.OrderInfo.orderAttrs.FirstOrDefault(p => p.key == "advertisingNumber") != null)
                        {
                            fullData.OrderInfo.orderAttrs.FirstOrDefault(p => p.key == "advertisingNumber").value = newCode;
                        }
                        if (fullData.OrderMapper.OrderAttrs != null && fullData.OrderMapper.OrderAttrs.FirstOrDefault(p => p.key == "advertisingNumber") != null)
                        {
                            fullData.OrderMapper.OrderAttrs.FirstOrDefault(p => p.key == "advertisingNumber").value = newCode;
                        }
                    }

                    #region 上传新窗型图形到oss

                    // Images and content are uploaded before the request is sent. SetDrawingAttr
                    // receives OrderInfoData.cc_code, which is the object just assigned the code,
                    // so it sees the new value.
                    order.UploadWindowImageToOss("pending");

                    #endregion

                    order.SyncContentToOss();

                    this._outitemGlassList.UploadGlassImageToOss("glass");
                    await order.SetDrawingAttr(OrderInfoData.cc_code);

                    fullData.OrderInfo.order_validation_logs = orderValidationLogs;
                    HttpResponseMessage response;
                    if (ccOrder == null || ccOrder.id <= 0)
                    {
                        // New orders from agency users become generated drawings of source 订单,
                        // with an agent status that depends on end-user order mode. Other users
                        // create a quotation of source 估价 with no agent status.
                        if (CydeTo.Program.CurrentUserEntity.Agency != null)
                        {
                            fullData.OrderMapper.CadOrder.status = CCOrderStatus.DrawingHadCreated;
                            fullData.OrderMapper.CadOrder.agent_status = CydeTo.Program.CurrentUserEntity.Parameters.cc_enableEndUserOrderMode
                              ? AgentOrderStatus.已保存
                              : AgentOrderStatus.已生成;
                            fullData.OrderMapper.CadOrder.order_status = OrderStatus.Saved.ToString();
                            fullData.OrderMapper.CadOrder.source = CCOrderSource.订单;
                        }
                        else
                        {
                            fullData.OrderMapper.CadOrder.status = CCOrderStatus.QuotationHadCreated;
                            fullData.OrderMapper.CadOrder.agent_status = AgentOrderStatus.无;
                            fullData.OrderMapper.CadOrder.order_status = OrderStatus.Saved.ToString();
                            fullData.OrderMapper.CadOrder.source = CCOrderSource.估价;
                        }

                        // EnsureSuccessStatusCode throws on a non-success reply, which lands in
                        // the catch block as a save error.
                        response = await httpClient.PostAsJsonAsync("api/OrderGroup/PostFullOrder", fullData);
                        response.EnsureSuccessStatusCode();
                        var orderOutitemMapper1 = await response.Content.ReadAsAsync<OrderOutitemMapper>();
                        // Only ccOrder gets the server's copy here; _ccOrderData is left
                        // untouched. Adding the copy to the group's CCOrders lets the next code
                        // computed in this group count it.
                        ccOrder = orderOutitemMapper1.CadOrder;
                        if (this._financeOrderGroup != null && this._financeOrderGroup.CCOrders != null)
                        {
                            this._financeOrderGroup.CCOrders.Add(ccOrder);
                        }
                        // 保存报价单的同时保存附件照片
                        PostOrderAnnexPhoto(ccOrder.order_id ?? 0);
                        // FinCheckProcess receives the id of the Order in the server's reply, not
                        // the id of the CadOrder.
                        FinCheckProcess(orderOutitemMapper1.Order.id);
                    }
                    else
                    {
                        // 订单详情界面修改模式，为了保留CCOrderData中和前端交互需要的字段，必须在修改时候设置后台ignore的字段值，否则判断不是订单的误判
                        fullData.OrderMapper.CadOrder.status = _ccOrderData.status;
                        fullData.OrderMapper.CadOrder.agent_status = _ccOrderData.agent_status;
                        // An empty stored order_status is sent as Saved; any other stored value is
                        // kept.
                        fullData.OrderMapper.CadOrder.order_status = string.IsNullOrEmpty(_ccOrderData.order_status) ? OrderStatus.Saved.ToString() : _ccOrderData.order_status;
                        fullData.OrderMapper.CadOrder.source = _ccOrderData.source;

                        // order.id here equals the loaded order's id, because this branch runs
                        // only when that id is positive.
                        string url = string.Format("api/OrderGroup/PutFullOrder/{0}", order.id);
                        response = await httpClient.PutAsJsonAsync(url, fullData);
                        response.EnsureSuccessStatusCode();
                        var orderOutitemMapper1 = await response.Content.ReadAsAsync<OrderOutitemMapper>();
                        // The server's copy replaces _ccOrderData and the entry with the same id
                        // in the group list. That positive id sends the flow to the close branch
                        // below.
                        _ccOrderData = orderOutitemMapper1.CadOrder;
                        if (this._financeOrderGroup != null && this._financeOrderGroup.CCOrders != null)
                        {
                            var index = this._financeOrderGroup.CCOrders.FindIndex(p => p.id == _ccOrderData.id);
                            if (index >= 0)
                            {
                                this._financeOrderGroup.CCOrders[index] = _ccOrderData;
                            }
                        }
                        // 保存报价单的同时保存附件照片
                        PostOrderAnnexPhoto(_ccOrderData.order_id ?? 0);
                    }

                    // After an update this branch alerts, raises the callback and closes the
                    // editor. After a new order, _ccOrderData keeps its old state, so the else
                    // branch runs unless it already had a positive id.
                    if (_ccOrderData != null && _ccOrderData.id > 0)
                    {
                        XAlertControl.Alert(this, MessageInfo.ModifySuccess, "", XWidgets.XAlertPos.Center);
                        if (this.saveOrderEventHandle != null)
                        {
                            this.saveOrderEventHandle(_ccOrderData ?? ccOrder);
                        }
                        this.Close();
                    }
                    else
                    {
                        // Answering No stops waiting and closes the editor. Ok does nothing, which
                        // leaves the editor open for drawing another order.
                        using (DesignCenter.General.AlertDlg alert = new DesignCenter.General.AlertDlg(MessageInfo.SaveSuccess, string.Format(MessageInfo.SaveIfContinue,CommonWords.PendingOrder)))
                        {
                            alert.OnNo += (() =>
                            {
                                WaitHelper.StopWaiting();
                                this.Close();
                            });
                            alert.OnOk += (() =>
                            {
                            });
                            WaitHelper.StopWaiting();
                            alert.ShowDialog();
                        }
                        if (_ccOrderData != null)
                        {
                            // Clearing the stored money lines means the next save in this editor
                            // finds nothing stored and takes its recomputed money without
                            // comparing.
                            _ccOrderData.OutitemMoneys = null;
                        }
                        XAlertControl.Alert(this, string.Format(MessageInfo.SaveAndContinue, CommonWords.Order), "", XWidgets.XAlertPos.Center);
                        // The flag is set and the callback gets the newly created order.
                        _shouldRaiseSaveOrderEvent = true;
                        if (this.saveOrderEventHandle != null)
                        {
                            this.saveOrderEventHandle(ccOrder);
                        }
                        // Clearing the selected solution makes the next save with drawn objects
                        // ask for a solution through the BOM list again.
                        SelectedProfileSolutionData = null;
                    }
                }
                WaitHelper.StopWaiting();
            }
            catch (Exception ex)
            {
                WaitHelper.StopWaiting();
                // Socket failures get the network message. Every other exception, including failed
                // HTTP status codes and unparsable order numbers, gets the generic save error.
                if (ExceptionHelper.CheckIsSocketException(ex))
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(MessageInfo.NetworkError, Program.Vendor);
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(MessageInfo.SaveError, CommonWords.PendingOrder), Program.Vendor);
                }
                return false;
            }
            return true;
        }

        #endregion
    }
}
