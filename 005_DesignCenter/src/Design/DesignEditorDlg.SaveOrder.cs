/*
 * Saves the design being edited as an order. It first validates glass, collects an edit-log note
 * for an already saved order, and confirms the BOM. It then checks the add or modify privilege and
 * any unchecked components. Next it builds a CCOrderData and an OrderOutitemMapper from the
 * editor's BOM, glass, addon, money and cost lists. Quote lines are chosen from the freshly
 * compiled lines, the previous lines and any manual lines, sometimes through a contrast dialog.
 * The payload is posted as a new order or put as an update, and _currentOrder, _ccOrderData and
 * the finance group are refreshed from the server result. An exception is reported and yields
 * false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Extensions;
using CydeTo.Localization;
using CydeTo.MathUtil;
using CydeTo.Time;
using CydeTo.UiTools;
using Canvas;
using Canvas.Extension;
using Canvas.UiTools;
using XWidgets;
using DesignCenter.General;
using DesignCenter.QuoteTools;

namespace DesignCenter.Design
{
    public partial class DesignEditorDlg
    {
        /// <summary>
        /// 保存订单：校验、生成拆单与报价，提交到服务器
        /// </summary>
        /// <returns>保存成功返回true</returns>
        private async Task<bool> SaveOrder()
        {
            // Logging is cleared and switched off for the save. MasterSaveOrder runs before any
            // validation, so it is called even when the save is abandoned a few lines later.
            LogWriter.ClearLog();
            LogWriter.EnableLog = false;
            CydeTo.AnalysisService.AnalysisService.MasterSaveOrder();
            // Glass validation runs only when the canvas has window frames. The glasses of all
            // frames are flattened into one sequence, and a failed check aborts before any dialog,
            // wait indicator or network work.
            if (m_canvas.WindowFrames.Any())
            {
                if (!Canvas.Helper.GlassValidateHelper.Validate(m_canvas.WindowFrames.SelectMany(GetFrameGlasses)))
                {
                    return false;
                }
            }

            // Stays empty for new orders. Only an order already persisted (id > 0) gets a note,
            // and the note is sent only on the update path, as order_log_note.
            string orderLogNote = "";
            if (_currentOrder != null && _currentOrder.id > 0)
            {
                // With the automatic-log parameter on, the note is built from the current time and
                // the user's name without asking. A null User gives an empty name.
                if (CydeTo.Program.CurrentUserEntity.Parameters.cc_autoSaveOrderLog)
                {
                    orderLogNote = string.Format("【系统自动生成日志】修改时间：{0},操作人：{1}", DateTime.Now, CydeTo.Program.CurrentUserEntity.User == null ? "" : CydeTo.Program.CurrentUserEntity.User.username);
                }
                else
                {
                    // result starts false and only the SaveOrderLog event sets it true. Closing
                    // the dialog without raising either event therefore also aborts the save.
                    bool result = false;
                    using (OrderLogDlg logDlg = new OrderLogDlg())
                    {
                        logDlg.SaveOrderLog += note =>
                        {
                            orderLogNote = note;
                            result = true;
                        };
                        // A cancel keeps result false, so returning result below is returning
                        // false.
                        logDlg.Cancel += canceled => result = false;
                        logDlg.ShowDialog();
                    }
                    if (!result)
                    {
                        return result;
                    }
                }
            }

            // needFillMapper chooses between rebuilding the outitem lists with FillOuitemMapper2
            // and only recommitting frame info. checkProfile turns off the later unchecked-BOM
            // check once the user has confirmed the BOM list in the dialog.
            bool needFillMapper = true;
            bool checkProfile = true;
            // The BOM dialog appears only when the canvas has drawn objects and no profile
            // solution is selected. Its tuple is (confirmed, needFillMapper), and declining the
            // dialog aborts the save.
            if (m_canvas.GetDrawObjects<IDrawObject>().Count != 0 && SelectedProfileSolutionData == null)
            {
                Tuple<bool, bool> bomResult = await ShowBomListDlg();
                bool confirmed = bomResult.Item1;
                needFillMapper = bomResult.Item2;
                if (!confirmed)
                {
                    return false;
                }
                checkProfile = false;
            }

            // The save button is disabled before the long awaited work begins, so a second click
            // cannot start another save meanwhile.
            bbiSave.Enabled = false;
            if (needFillMapper)
            {
                // The wait indicator is started only on this branch, while the StopWaiting calls
                // further down run on both branches.
                WaitHelper.StartWaiting(this);
                await FillOuitemMapper2(true);
            }
            else
            {
                ReCommitFrameInfo();
            }

            // Privileges are checked after the mapper is filled. A new order needs an add-order
            // action, an existing one a modify-order action, and admins bypass both. All(...) over
            // an empty action list is true, so a non-admin with no actions is refused.
            List<Privilege_ActionData> actions = CydeTo.Program.CurrentUserEntity.PrivilegeActionList;
            if (_currentOrder == null)
            {
                if (actions.All(IsNotAddOrderAction) && !CydeTo.Program.CurrentUserEntity.IsAdmin)
                {
                    WaitHelper.StopWaiting();
                    XtraMessageBox.Show(MessageInfo.AddOrderPrivilege, CydeTo.Program.Vendor);
                    return false;
                }
            }
            if (_currentOrder != null)
            {
                if (actions.All(IsNotModifyOrderAction) && !CydeTo.Program.CurrentUserEntity.IsAdmin)
                {
                    WaitHelper.StopWaiting();
                    XtraMessageBox.Show(MessageInfo.ModifyOrderPrivilege, CydeTo.Program.Vendor);
                    return false;
                }
            }
            // The unchecked-BOM check is skipped when the BOM dialog above was confirmed
            // (checkProfile false). The glass check has no such exemption and depends only on its
            // own parameter.
            if (_outitemBomList.Any(IsUncheckedBom) && CydeTo.Program.CurrentUserEntity.Parameters.cc_checkProfileOnSavingOrder && checkProfile)
            {
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(MessageInfo.SystemDetectsWindowComponent, CydeTo.Program.Vendor);
                return false;
            }
            if (_outitemGlassList.Any(IsUncheckedGlass) && CydeTo.Program.CurrentUserEntity.Parameters.cc_checkGlassOnSavingOrder)
            {
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(MessageInfo.SystemDetectsWindowGlass, CydeTo.Program.Vendor);
                return false;
            }

            try
            {
                // The CAD order keeps the id, designer, stored URLs and location of an existing
                // _ccOrderData, or gets -1 and empty strings for a fresh one. Image byte arrays
                // start empty. rebate adds up the rebates of all three outitem lists. area
                // multiplies the computed area by the order count, e.g. 2.5 × 4 = 10. Two awaits
                // run inside the initializer.
                CCOrderData ccOrder = new CCOrderData
                {
                    id = _ccOrderData == null ? -1 : _ccOrderData.id,
                    content = _modelData.SerializeModel(),
                    designer = _ccOrderData == null || _ccOrderData.designer == null ? CydeTo.Program.CurrentUserEntity.name : _ccOrderData.designer,
                    order_id = OrderInfoData.orderId,
                    customer_id = OrderInfoData.customerId,
                    product_name = OrderInfoData.productName,
                    count = OrderInfoData.count,
                    create_time = DateTime.Now,
                    emf_data = new byte[0],
                    top_view_data = new byte[0],
                    profile_solution_id = await GetProfileSolutionId(),
                    profile_solution_name = SelectedProfileSolutionData == null
                        ? (_currentOrder == null || _currentOrder.CCOrder == null ? "" : _currentOrder.CCOrder.profile_solution_name)
                        : SelectedProfileSolutionData.solution_name,
                    addon_solution_id = SelectedAddonSolutionData == null ? -1 : SelectedAddonSolutionData.id,
                    addon_solution_name = SelectedAddonSolutionData == null ? "" : SelectedAddonSolutionData.solution_name,
                    profile_cost = _outitemBomList.Sum(o => GetBomCost(o)),
                    glass_cost = _outitemGlassList.Sum(o => GetGlassCost(o)),
                    addon_cost = _outitemAddonList.Sum(o => GetAddonCost(o)),
                    rebate = _outitemBomList.Sum(o => GetBomRebate(o)) + _outitemAddonList.Sum(o => GetAddonRebate(o)) + _outitemGlassList.Sum(o => GetGlassRebate(o)),
                    position = WinterGardenWindowPosition.None,
                    thumb_url = _ccOrderData == null ? "" : _ccOrderData.thumb_url,
                    emf_url = _ccOrderData == null ? "" : _ccOrderData.emf_url,
                    top_view_url = _ccOrderData == null ? "" : _ccOrderData.top_view_url,
                    wall_container_url = _ccOrderData == null ? "" : _ccOrderData.wall_container_url,
                    content_data_url = _ccOrderData == null ? "" : _ccOrderData.content_data_url,
                    emf_data_url = _ccOrderData == null ? "" : _ccOrderData.emf_data_url,
                    topview_data_url = _ccOrderData == null ? "" : _ccOrderData.topview_data_url,
                    top_view_url_english = _ccOrderData == null ? "" : _ccOrderData.top_view_url_english,
                    location = _ccOrderData == null ? "" : _ccOrderData.location,
                    area = (await GetComputedArea()) * OrderInfoData.count
                };

                // Previous quote lines come from the current order. In Order editor mode with a
                // CAD order present, those of _ccOrderData take precedence instead. A null result
                // becomes an empty list so that later code can enumerate it.
                ICollection<OutitemMoneyData> moneys = _currentOrder == null ? null : _currentOrder.outitem_money;
                moneys = EditorMode == EditorMode.Order && _ccOrderData != null ? _ccOrderData.OutitemMoneys : moneys;
                moneys = moneys ?? new List<OutitemMoneyData>();

                // CompileMoney yields (money lines, end-user lines, cost lines). Only the first
                // two feed the mapper here; costs are compiled separately by CompileCost further
                // down.
                Tuple<List<OutitemMoneyData>, List<OutitemMoneyEndUserData>, List<OutitemCostData>> compiledMoney = await CompileMoney();
                CurrencyData currency = new CurrencyData();
                OrderMoneyMapper moneyMapper = new OrderMoneyMapper();
                moneyMapper.Moneys = compiledMoney.Item1;
                moneyMapper.MoneysEndUser = compiledMoney.Item2;
                // The mapper is replaced by the version recalculated for the order's customer.
                Tuple<OrderMoneyMapper, CurrencyData> customerMoney = await CalCuMoneyBycustomer(moneyMapper, currency, ccOrder.customer_id);
                moneyMapper = customerMoney.Item1;

                // Admins may always modify quotes. Others need a modify-quote action, and only if
                // they hold some quote action at all; without any quote action the result is
                // false.
                bool canModifyQuote = CydeTo.Program.CurrentUserEntity.IsAdmin
                    ? true
                    : (actions.Any(IsQuoteAction) ? actions.Any(IsModifyQuoteAction) : false);

                // Manually entered lines from the previous quote are appended to the newly
                // compiled lines. This keeps them in whichever list is chosen below.
                if (moneys != null && moneys.Count > 0)
                {
                    List<OutitemMoneyData> manualMoneys = moneys.Where(IsManualMoney).ToList();
                    if (manualMoneys.Count > 0)
                    {
                        moneyMapper.Moneys.AddRange(manualMoneys);
                    }
                }

                // Manual-quote branch. It applies when the existing order is unlocked, saved (id >
                // 0) and its CAD record is manual. It also applies when a manual CAD order is
                // edited in Order mode. The previous lines stay unless the user acts, and the user
                // is involved only when old money is not preferred and there is no agency.
                if ((_currentOrder != null
                        && !(_currentOrder.money_lock.HasValue && _currentOrder.money_lock.Value)
                        && _currentOrder.id > 0
                        && _currentOrder.CCOrder != null
                        && _currentOrder.CCOrder.quote_type == QuoteType.Manual)
                    || (EditorMode == EditorMode.Order && _ccOrderData != null && _ccOrderData.quote_type == QuoteType.Manual))
                {
                    if (!CydeTo.Program.CurrentUserEntity.Parameters.cc_priority_use_oldmoney && CydeTo.Program.CurrentUserEntity.Agency == null)
                    {
                        // The wait indicator is hidden around the modal dialog and the message box
                        // and restarted afterwards. A quote-modifying user compares old and new
                        // lines and may replace moneys through OnUserNewMoneyCompleted. Other
                        // users get a message and take the new lines only if the CAD order is
                        // auto-quoted.
                        WaitHelper.StopWaiting();
                        if (canModifyQuote)
                        {
                            using (OutitemMoneyListContrastDlg contrastDlg = new OutitemMoneyListContrastDlg(moneys.ToList(), moneyMapper.Moneys.ToList(), false))
                            {
                                contrastDlg.OnUserNewMoneyCompleted += newMoneys => moneys = newMoneys;
                                contrastDlg.ShowDialog(this);
                            }
                        }
                        else
                        {
                            if (_ccOrderData != null && _ccOrderData.quote_type == QuoteType.Auto)
                            {
                                moneys = moneyMapper.Moneys.ToList();
                            }
                            XtraMessageBox.Show("检测到报价有变化，由于您没有修改报价的权限，请联系管理员进行修改!", CydeTo.Program.Vendor);
                        }
                        WaitHelper.StartWaiting(this);
                    }
                }
                else if (_currentOrder == null
                    || (_currentOrder != null
                        && !(_currentOrder.money_lock.HasValue && _currentOrder.money_lock.Value)
                        && _currentOrder.CCOrder != null
                        && _currentOrder.CCOrder.quote_type == QuoteType.Auto))
                {
                    // New orders, and unlocked orders with an auto-quoted CAD record, take the
                    // freshly compiled lines. A locked order, or one whose CAD record is missing,
                    // keeps the previous lines chosen above.
                    moneys = moneyMapper.Moneys.ToList();
                }

                OrderFullData fullData = new OrderFullData
                {
                    OrderInfo = OrderInfoData
                };
                // Solution-status handling applies only to a known, non-test customer. For any
                // other customer, solution_status is left as it was.
                if (orderInfoControl1.Customer != null && !orderInfoControl1.Customer.IsTest)
                {
                    // A manual solution swaps the outitem BOM and addon lists for the prepared
                    // manual lists. Everything after this point uses the manual lists, including
                    // the mapper, the weights and the rebate totals.
                    if (SelectedProfileSolutionData != null && SelectedProfileSolutionData.status == ProfileSolutionData.SolutionStatus.Manual)
                    {
                        _outitemBomList = _manualOutitemBomList;
                        _outitemAddonList = _manualOutitemAddonList;
                        fullData.OrderInfo.solution_status = ProfileSolutionData.SolutionStatus.Manual;
                    }
                    else if (SelectedProfileSolutionData != null && SelectedProfileSolutionData.status == ProfileSolutionData.SolutionStatus.Trial)
                    {
                        // A trial solution needs manual splitting. For an unsaved order, a Yes/No
                        // box decides whether the manual editor starts from the generated lists
                        // (Yes) or from empty lists, and the status becomes Trial. A saved order
                        // reopens its existing manual lists.
                        WaitHelper.StopWaiting();
                        List<OutitemBomData> manualBoms = new List<OutitemBomData>();
                        List<OutitemAddonData> manualAddons = new List<OutitemAddonData>();
                        if (_currentOrder == null || _currentOrder.id <= 0)
                        {
                            XtraMessageBoxArgs args = new XtraMessageBoxArgs(this,
                                CydeTo.Program.LanguageIsUS ? "" : "该系列拆单仍在试用中，需要人工拆单，请选择您需要的方式进行人工拆单！",
                                CydeTo.Program.Vendor,
                                new DialogResult[] { DialogResult.Yes, DialogResult.No },
                                Properties.Resources.logo,
                                0);
                            if (new BomConfirmXtraMessageBox().ShowMessageBoxDialog(args) == DialogResult.Yes)
                            {
                                manualBoms = _outitemBomList;
                                manualAddons = _outitemAddonList;
                            }
                            fullData.OrderInfo.solution_status = ProfileSolutionData.SolutionStatus.Trial;
                        }
                        else
                        {
                            manualBoms = _manualOutitemBomList;
                            manualAddons = _manualOutitemAddonList;
                        }

                        // Colours passed to the manual editor. The inner colour is added when set.
                        // The outer colour and the general colour are added only when the outer
                        // one is set and differs from the inner. E.g. inner white and outer grey
                        // give [white, grey, color]; white on both sides gives [white].
                        List<string> colors = new List<string>();
                        var orderInfo = OrderInfoData;
                        if (!string.IsNullOrEmpty(orderInfo.innerColor))
                        {
                            colors.Add(orderInfo.innerColor);
                        }
                        if (!string.IsNullOrEmpty(orderInfo.outterColor) && orderInfo.outterColor != orderInfo.innerColor)
                        {
                            colors.Add(orderInfo.outterColor);
                            colors.Add(orderInfo.color);
                        }
                        // Edits come back through OnManualBomEditCompleted. Any result other than
                        // OK aborts the save; the wait indicator was already stopped above.
                        using (OutitemBomManual bomManual = new OutitemBomManual(manualBoms, manualAddons, colors))
                        {
                            bomManual.EditItemCompleted += OnManualBomEditCompleted;
                            if (bomManual.ShowDialog() != DialogResult.OK)
                            {
                                return false;
                            }
                        }
                        WaitHelper.StartWaiting(this);
                    }
                    else
                    {
                        fullData.OrderInfo.solution_status = ProfileSolutionData.SolutionStatus.Normal;
                    }
                }

                // Costs are compiled fresh and end-user lines come from the mapper. The previous
                // order's end-user lines replace the new ones whenever the old list is non-empty.
                // Old costs replace new ones only when the old CAD order's cost_type is manual and
                // the old list is non-empty.
                List<OutitemCostData> costs = await CompileCost();
                List<OutitemMoneyEndUserData> endUserMoneys = moneyMapper.MoneysEndUser.ToList();
                List<OutitemMoneyEndUserData> oldEndUserMoneys = _currentOrder == null || _currentOrder.outitem_money_enduser == null ? null : _currentOrder.outitem_money_enduser.ToList();
                if (oldEndUserMoneys != null && oldEndUserMoneys.Count != 0)
                {
                    endUserMoneys = oldEndUserMoneys;
                }
                if (_currentOrder != null && _currentOrder.CCOrder != null && (QuoteType)_currentOrder.CCOrder.cost_type == QuoteType.Manual)
                {
                    List<OutitemCostData> oldCosts = _currentOrder == null || _currentOrder.outitem_cost == null ? null : _currentOrder.outitem_cost.ToList();
                    if (oldCosts != null && oldCosts.Count != 0)
                    {
                        costs = oldCosts;
                    }
                }
                // With zero hiding on, zero-valued money, end-user and cost lines are dropped just
                // before they go into the mapper.
                if (CydeTo.Program.CurrentUserEntity.Parameters.cc_autoHideZeroMoney)
                {
                    moneys = moneys.Where(IsNonZeroMoney).ToList();
                    endUserMoneys = endUserMoneys.Where(IsNonZeroEndUserMoney).ToList();
                    costs = costs.Where(IsNonZeroCost).ToList();
                }
                _outitemBomList.ForEach(ResetBomId);
                _outitemGlassList.ForEach(ResetGlassId);
                _outitemAddonList.ForEach(ResetAddonId);

                // The mapper bundles the CAD order, the sub-orders, all outitem lists, tags,
                // process-step prices and order attributes. It becomes fullData.OrderMapper, the
                // body of the post or put request.
                OrderOutitemMapper outitemMapper = new OrderOutitemMapper
                {
                    CadOrder = ccOrder,
                    SubOrders = SubOrderList,
                    OutitemBomList = _outitemBomList,
                    OutitemGlassList = _outitemGlassList,
                    OutitemAddonList = _outitemAddonList,
                    OutitemMoneyList = moneys.ToList(),
                    OutitemMoneyEndUserList = endUserMoneys,
                    OutitemCostList = costs,
                    OutitemTagList = outitemTagDatas,
                    ProcessStepPriceList = processStepPriceDatas,
                    OrderAttrs = OrderInfoData.orderAttrs
                };
                fullData.OrderMapper = outitemMapper;

                // For agency users, the outgoing BOM list is emptied when any window frame matches
                // IsBomHiddenFrame. The local _outitemBomList is not touched and still feeds the
                // weight and rebate totals below.
                bool hideBom = m_canvas.WindowFrames.Any(IsBomHiddenFrame);
                if (CydeTo.Program.CurrentUserEntity.Agency != null && hideBom)
                {
                    outitemMapper.OutitemBomList = new List<OutitemBomData>();
                }
                // With sub-orders enabled, the sub-orders are rebuilt from the frames, then each
                // has its content synced and its image uploaded. The CAD order's images and
                // content and the glass images follow. All of this happens before the request is
                // sent.
                if (CydeTo.Program.CurrentUserEntity.Parameters.cc_issuborder)
                {
                    UpdateSubOrder(m_canvas.WindowFrames);
                    if (SubOrderList != null)
                    {
                        SubOrderList.ForEach(OssExtension.SyncContentToOss);
                        SubOrderList.ForEach(UploadSubOrderImage);
                    }
                }
                OssImageExtensions.UploadWindowImageToOss(ccOrder, "order");
                OssExtension.SyncContentToOss(ccOrder);
                OssImageExtensions.UploadGlassImageToOss(_outitemGlassList, "glass");
                // Drawing attributes use cc_code as it stands now, that is, before a new code may
                // be generated below.
                await DrawingAttrExtension.SetDrawingAttr(ccOrder, OrderInfoData.cc_code);

                // savedOrder starts as the pre-save order. On the new-order path it is replaced by
                // a copy of the server result. On the update path it stays the pre-save order,
                // which the ERP check later reads.
                OrderData savedOrder = _currentOrder;
                // The existing order's currency rate is copied onto the outgoing info
                // unconditionally. Its currency id and its amount without rate are copied only
                // when they have a value.
                if (_currentOrder != null)
                {
                    if (_currentOrder.currency_id.HasValue)
                    {
                        fullData.OrderInfo.currency_id = _currentOrder.currency_id;
                    }
                    fullData.OrderInfo.currency_rate = _currentOrder.currency_rate;
                    if (_currentOrder.money_without_rate.HasValue)
                    {
                        fullData.OrderInfo.money_without_rate = _currentOrder.money_without_rate;
                    }
                }

                // Inside a finance group, an order without a cc_code gets the next code. That is
                // the largest numeric code among the group's CAD orders and orders plus one,
                // zero-padded to three digits. Non-numeric codes are ignored. E.g. "002", "007"
                // and "A1" give "008", an empty group gives "001", and 999 leads to "1000".
                if (_financeOrderGroup != null && fullData.OrderInfo != null && fullData.OrderMapper != null && string.IsNullOrWhiteSpace(fullData.OrderInfo.cc_code))
                {
                    int nownum = 0;
                    if (_financeOrderGroup.CCOrders != null)
                    {
                        List<string> ccOrderCodes = _financeOrderGroup.CCOrders.ConvertAll<string>(GetCCOrderCode);
                        ccOrderCodes.ForEach(code =>
                        {
                            int number;
                            if (int.TryParse(code, out number) && number > nownum)
                            {
                                nownum = number;
                            }
                        });
                    }
                    if (_financeOrderGroup.Orders != null)
                    {
                        List<string> orderCodes = _financeOrderGroup.Orders.ConvertAll<string>(GetOrderCode);
                        orderCodes.ForEach(code =>
                        {
                            int number;
                            if (int.TryParse(code, out number) && number > nownum)
                            {
                                nownum = number;
                            }
                        });
                    }
                    string newCode = string.Format("{0:D3}", nownum + 1);
                    fullData.OrderInfo.cc_code = newCode;
                    // The new code is also written into the first code attribute of the info's
                    // attribute list and of the mapper's list.
                    if (fullData.OrderInfo.orderAttrs != null)
                    {
                        if (fullData.OrderInfo.orderAttrs.FirstOrDefault(IsCodeAttr) != null)
                        {
                            fullData.OrderInfo.orderAttrs.FirstOrDefault(IsCodeAttr).value = newCode;
                        }
                    }
                    if (fullData.OrderMapper.OrderAttrs != null)
                    {
                        if (fullData.OrderMapper.OrderAttrs.FirstOrDefault(IsCodeAttr) != null)
                        {
                            fullData.OrderMapper.OrderAttrs.FirstOrDefault(IsCodeAttr).value = newCode;
                        }
                    }
                }
                // Validation logs collected during editing travel with the order info on both
                // paths.
                fullData.OrderInfo.order_validation_logs = orderValidationLogs;

                // New-order path: there is no saved order and OrderInfoData has no order id. The
                // statuses become ordered, pending and confirmed with a Design source, attribute
                // ids are reset, and the full order is posted.
                bool isNewOrder = true;
                if ((savedOrder == null || savedOrder.id <= 0) && OrderInfoData.orderId <= 0)
                {
                    fullData.OrderMapper.CadOrder.status = CCOrderStatus.Ordered;
                    fullData.OrderMapper.CadOrder.agent_status = AgentOrderStatus.Pending;
                    fullData.OrderMapper.CadOrder.order_status = OrderStatus.Confirmed.ToString();
                    fullData.OrderMapper.CadOrder.source = CCOrderSource.Design;
                    if (fullData.OrderInfo.orderAttrs != null && fullData.OrderInfo.orderAttrs.Count > 0)
                    {
                        fullData.OrderInfo.orderAttrs.ForEach(ResetOrderAttrId);
                    }
                    OrderOutitemMapper postResult = await CydeTo.MyHttpClient.PostAsJsonAsync<OrderOutitemMapper>("api/OrderGroup/PostFullOrder", fullData, true);
                    // savedOrder is built by ShallowCopyEntity from the returned order, before
                    // address, note and brand fields are set on _currentOrder. It is savedOrder,
                    // not _currentOrder, that goes into the finance group and the completion
                    // event.
                    savedOrder = CopyHelper.ShallowCopyEntity<OrderData>(postResult.Order);
                    _currentOrder = postResult.Order;
                    _currentOrder.project_addr = OrderInfoData.projectAddr;
                    _currentOrder.buyer = OrderInfoData.projectAddr;
                    _currentOrder.customer_note = OrderInfoData.Note;
                    _currentOrder.brand_name = OrderInfoData.brand_name;
                    _currentOrder.brand_id = OrderInfoData.brand_id;
                    // When the server order has no CAD record attached, the returned CadOrder is
                    // used, and _ccOrderData follows whichever one results.
                    if (_currentOrder.CCOrder == null)
                    {
                        _currentOrder.CCOrder = postResult.CadOrder;
                    }
                    _ccOrderData = _currentOrder.CCOrder;
                    // Weight adds profile, reinforcement, addon and glass weights, each list sum
                    // converted by CalcWeight before the four are added. The glass sum is
                    // nullable, and its Value is taken.
                    _currentOrder.weight = MyMath.CalcWeight(_outitemBomList.Sum(o => GetBomProfileWeight(o)))
                        + MyMath.CalcWeight(_outitemBomList.Sum(o => GetBomReinforceWeight(o)))
                        + MyMath.CalcWeight(_outitemAddonList.Sum(o => GetAddonWeight(o)))
                        + MyMath.CalcWeight(_outitemGlassList.Sum(o => GetGlassWeight(o)).Value);
                    _currentOrder.rebates_money = _outitemBomList.Sum(o => GetBomRebatesMoney(o))
                        + _outitemGlassList.Sum(o => GetGlassRebatesMoney(o))
                        + _outitemAddonList.Sum(o => GetAddonRebatesMoney(o));
                    // SaveOrderMemory receives the payload that was sent. The order joins the
                    // finance group only when both group lists and the CAD record exist.
                    // FinCheckProcess runs with the new server id.
                    SaveOrderMemory(fullData);
                    if (_financeOrderGroup != null && _financeOrderGroup.Orders != null && _financeOrderGroup.CCOrders != null && _ccOrderData != null)
                    {
                        _financeOrderGroup.Orders.Add(savedOrder);
                        _financeOrderGroup.CCOrders.Add(_ccOrderData);
                    }
                    FinCheckProcess(postResult.Order.id);
                }
                else
                {
                    // Update path; it reads _ccOrderData directly. Status, agent status and source
                    // come from the current CAD order, and an empty order_status defaults to
                    // confirmed. In Order editor mode, status and order_status are forced to
                    // ordered and confirmed. The PUT URL carries the order id, and the body
                    // carries the log note.
                    isNewOrder = false;
                    fullData.OrderMapper.CadOrder.status = _ccOrderData.status;
                    fullData.OrderMapper.CadOrder.agent_status = _ccOrderData.agent_status;
                    fullData.OrderMapper.CadOrder.order_status = string.IsNullOrEmpty(_ccOrderData.order_status) ? OrderStatus.Confirmed.ToString() : _ccOrderData.order_status;
                    fullData.OrderMapper.CadOrder.source = _ccOrderData.source;
                    if (EditorMode == EditorMode.Order)
                    {
                        fullData.OrderMapper.CadOrder.status = CCOrderStatus.Ordered;
                        fullData.OrderMapper.CadOrder.order_status = OrderStatus.Confirmed.ToString();
                    }
                    fullData.OrderInfo.order_log_note = orderLogNote;
                    string putUrl = string.Format("api/OrderGroup/PutFullOrder/{0}", OrderInfoData.orderId);
                    OrderOutitemMapper putResult = await CydeTo.MyHttpClient.PutAsJsonAsync<OrderOutitemMapper>(putUrl, fullData);
                    _currentOrder = putResult.Order;
                    _currentOrder.project_addr = OrderInfoData.projectAddr;
                    _currentOrder.buyer = OrderInfoData.projectAddr;
                    _currentOrder.customer_note = OrderInfoData.Note;
                    _currentOrder.brand_name = OrderInfoData.brand_name;
                    _currentOrder.brand_id = OrderInfoData.brand_id;
                    if (_currentOrder.CCOrder == null)
                    {
                        _currentOrder.CCOrder = putResult.CadOrder;
                    }
                    _ccOrderData = _currentOrder.CCOrder;
                    _currentOrder.weight = MyMath.CalcWeight(_outitemBomList.Sum(o => GetBomProfileWeight(o)))
                        + MyMath.CalcWeight(_outitemBomList.Sum(o => GetBomReinforceWeight(o)))
                        + MyMath.CalcWeight(_outitemAddonList.Sum(o => GetAddonWeight(o)))
                        + MyMath.CalcWeight(_outitemGlassList.Sum(o => GetGlassWeight(o)).Value);
                    _currentOrder.rebates_money = _outitemBomList.Sum(o => GetBomRebatesMoney(o))
                        + _outitemGlassList.Sum(o => GetGlassRebatesMoney(o))
                        + _outitemAddonList.Sum(o => GetAddonRebatesMoney(o));
                    // The finance group's entries for this order are replaced in place with the
                    // server versions. They are found by IsCurrentOrder and IsCurrentCCOrder; a
                    // missing list or no match leaves that list unchanged.
                    if (_financeOrderGroup != null)
                    {
                        int index = _financeOrderGroup.Orders != null ? _financeOrderGroup.Orders.FindIndex(IsCurrentOrder) : -1;
                        if (index >= 0)
                        {
                            _financeOrderGroup.Orders[index] = _currentOrder;
                        }
                        index = _financeOrderGroup.CCOrders != null ? _financeOrderGroup.CCOrders.FindIndex(IsCurrentCCOrder) : -1;
                        if (index >= 0)
                        {
                            _financeOrderGroup.CCOrders[index] = _ccOrderData;
                        }
                    }
                }

                // Annex photos are posted under the server id. Collected formula-validation
                // records are linked to the order and then sent.
                if (_currentOrder != null)
                {
                    PostOrderAnnexPhoto(_currentOrder.id);
                }
                if (_ccformulavalidList.Count > 0)
                {
                    _ccformulavalidList.ForEach(UpdateFormulaLogOrder);
                    await CCFormulaVaildHelper.PutFormulaData(_ccformulavalidList);
                }
                // With ERP docking on, a missing erp_order_id on savedOrder shows the ERP alert.
                // On the new-order path savedOrder comes from the server result; on updates it is
                // the pre-save order.
                if (CydeTo.Program.CurrentUserEntity.Parameters.cc_Docking2017Erp && savedOrder != null && string.IsNullOrEmpty(savedOrder.erp_order_id))
                {
                    WaitHelper.ShowAlert(this, "发送erp系统失败！");
                }

                // An update shows the alert, and because isNewOrder is false here the alert text
                // is ModifySuccess. It then sets design_order, raises SaveOrderCompleted with the
                // updated order and closes the editor.
                if (!isNewOrder)
                {
                    XAlertControl.Alert(this, isNewOrder ? string.Format(MessageInfo.SuccessInfo, CommonWords.DrawOrders) : MessageInfo.ModifySuccess, "", XAlertPos.BottomRight);
                    _currentOrder.design_order = MessageInfo.SeeTheDesign;
                    if (SaveOrderCompleted != null)
                    {
                        SaveOrderCompleted(_currentOrder);
                    }
                    Close();
                }
                else
                {
                    // A new order keeps the editor open. The order and CAD records are replaced by
                    // ShallowCopyEntity results with id -1, and the order loses its stored money
                    // lines. The checks that read these ids then treat the next save as not yet
                    // saved.
                    if (_currentOrder != null)
                    {
                        _currentOrder = CopyHelper.ShallowCopyEntity<OrderData>(_currentOrder);
                        _currentOrder.id = -1;
                        _currentOrder.outitem_money = null;
                    }
                    if (_ccOrderData != null)
                    {
                        _ccOrderData = CopyHelper.ShallowCopyEntity<CCOrderData>(_ccOrderData);
                        _ccOrderData.id = -1;
                    }
                    // OnSaveContinueOk and OnSaveContinueNo handle the continue choice. The wait
                    // indicator is stopped before the modal dialog. The completion event then
                    // receives savedOrder, the server copy, rather than the reset state.
                    using (AlertDlg alertDlg = new AlertDlg(MessageInfo.SaveSuccess, string.Format(MessageInfo.SaveIfContinue, CommonWords.Order)))
                    {
                        alertDlg.OnNo += OnSaveContinueNo;
                        alertDlg.OnOk += OnSaveContinueOk;
                        WaitHelper.StopWaiting();
                        alertDlg.ShowDialog();
                    }
                    _shouldRaiseSaveOrderEvent = true;
                    if (SaveOrderCompleted != null)
                    {
                        SaveOrderCompleted(savedOrder);
                    }
                }
                // One order is counted for every successful save, whether new or updated.
                UsageLogger.AddOrderByFactory(1);
                LogWriter.EnableLog = false;
                WaitHelper.StopWaiting();
            }
            catch (Exception ex)
            {
                LogWriter.EnableLog = false;
                WaitHelper.StopWaiting();
                // Socket failures get the network message. Other exceptions show the save-error
                // text followed by the exception message and stack trace. Either way the method
                // returns false.
                if (CydeTo.Helper.ExceptionHelper.CheckIsSocketException(ex))
                {
                    XtraMessageBox.Show(MessageInfo.NetworkError, CydeTo.Program.Vendor);
                }
                else
                {
                    XtraMessageBox.Show(string.Format(MessageInfo.SaveError, CommonWords.Design) + ex.Message + "\n" + ex.StackTrace, CydeTo.Program.Vendor);
                }
                return false;
            }
            // Reached only after the request succeeded and every follow-up step completed without
            // an exception.
            return true;
        }
    }
}
