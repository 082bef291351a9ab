/*
 * Fills the order-info panel's customer and product pickers from basic data loaded asynchronously,
 * then fills the form from whichever source is present: a saved order, a layout record, or
 * neither, as when only a file is open. LoadBaseData sets up the pickers and attaches
 * helper_OnLoadDataCompleted before the load starts. Each branch of that handler detaches
 * tlleProduct_EditValueChanged while it sets the product, so setting it in code does not run that
 * handler, then reattaches it and loads the product's spec through LoadOrderFormat.
 * productSpec_RefreshOrderFormat reloads the spec and script info for the chosen product, and
 * RefreshEndUsers reruns the customer-changed handler behind a wait indicator.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using CydeTo;
using CydeTo.Localization;
using CydeTo.DataTools;

namespace Canvas.UiTools
{
    public partial class OrderInfoControl : UserControl
    {
        /// <summary>
        /// 刷新数据源
        /// </summary>
        private async void helper_OnLoadDataCompleted()
        {
            // Reads the shared result of the helper's load; when it is null the handler does
            // nothing, not even the ColorChanged call at the end.
            OrderFormBasicData matData = OrderFormBasicHelper.OrderFormBasicItemDatas;

            if (matData != null)
            {
                this.isChangeAttr = true;

                slueCustomers.Properties.DataSource = matData.CustomersForOrder;

                // Returning here leaves the customer list bound but skips filling the form and
                // skips ColorChanged.
                if (matData.ProductList == null)
                    return;

                if (tlleProduct.Properties.TreeList != null)
                {
                    // Id and ParentId let the picker build a tree in which each product sits under
                    // its parent row.
                    tlleProduct.Properties.TreeList.KeyFieldName = "Id";
                    tlleProduct.Properties.TreeList.ParentFieldName = "ParentId";

                    // With no getCustomerId delegate the customer id stays null and is passed as
                    // null to the product filter.
                    int? cusId = null;
                    if (getCustomerId != null)
                        cusId = getCustomerId();

                    // The filtered products are sorted by ascending priority before binding.
                    tlleProduct.Properties.DataSource = matData.GetProductListByCustomerId(cusId).OrderBy(p => p.priority).ToList();

                    tlleProduct.Properties.TreeList.MouseUp += TreeList_MouseUp;

                    tlleProduct.Properties.ValueMember = "Id";
                    // The shown text and the first tree column both switch to EnglishName under
                    // the US language, otherwise Name.
                    tlleProduct.Properties.DisplayMember = Program.LanguageIsUS ? "EnglishName" : "Name";
                    tlleProduct.Properties.TreeList.Columns[0].FieldName = Program.LanguageIsUS ? "EnglishName" : "Name";
                }

                #region 初始化数据

                if (Program.CurrentUserEntity.Agency != null)
                {
                    // The agency's customer is only a default; the order or layout branches below
                    // overwrite it with their own customer_id.
                    slueCustomers.EditValue = Program.CurrentUserEntity.Agency.id;
                }
                #endregion

                #region 如果订单不为空 加载订单
                if (_currentOrder != null)
                {
                    //为了防止改变选中项时触发改变事件,先清除事件
                    tlleProduct.EditValueChanged -= new EventHandler(tlleProduct_EditValueChanged);

                    // A positive frame ScriptId wins over the order's script_id; for example
                    // ScriptId 12 gives 12, while a null or 0 ScriptId gives the order's
                    // script_id.
                    int cpId = CurrentFrame != null && CurrentFrame.ScriptId > 0 ? CurrentFrame.ScriptId.Value : _currentOrder.script_id;

                    tlleProduct.EditValue = cpId;
                    //重新添加绑定事件
                    tlleProduct.EditValueChanged += new EventHandler(tlleProduct_EditValueChanged);
                    slueCustomers.EditValue = _currentOrder.customer_id;
                    meNote.Text = _currentOrder.customer_note;

                    //订单的供货详情：工程地址，客户姓名，客户电话，交付日期
                    teProjectAddr.Text = _currentOrder.buyer_address;
                    teCustomerName.Text = _currentOrder.buyer;
                    teCustomerPhone.Text = _currentOrder.buyer_phone;
                    if (_currentOrder.due_time.HasValue)
                        deDueTime.DateTime = _currentOrder.due_time.Value;

                    // The handle-time handler is detached in the same way, so loading the saved
                    // time does not run it.
                    deHandleTime.EditValueChanged -= new EventHandler(deHandleTime_EditValueChanged);
                    if (_currentOrder.HandleTime != null)
                        deHandleTime.DateTime = _currentOrder.HandleTime.Value;

                    deHandleTime.EditValueChanged += new EventHandler(deHandleTime_EditValueChanged);

                    // 读取订单的参数列表 订单的规格
                    await LoadOrderFormat(cpId);

                    double totalHeight = 0;
                    // Convert.ToString turns a null height into an empty string, which TryParse
                    // rejects, so a missing or unparseable value ends up as 0.
                    double.TryParse(Convert.ToString(_currentOrder.height), out totalHeight);
                    TotalHeight = totalHeight;

                    double totalWidth = 0;
                    double.TryParse(Convert.ToString(_currentOrder.width), out totalWidth);
                    TotalWidth = totalWidth;

                    double floorHeight = 0;

                    // Floor height comes from the first attribute whose label is in
                    // FloorHeightKeys; if it is missing or does not parse, FloorHeight keeps its
                    // earlier value.
                    OrderAttrData floorHeightAttr = _currentOrder.OrderAttrs.FirstOrDefault(o => OrderAttrDataHelper.FloorHeightKeys.Contains(o.label));
                    if (floorHeightAttr != null)
                    {
                        if (double.TryParse(floorHeightAttr.value, out floorHeight))
                            FloorHeight = floorHeight;
                    }

                    // A null count defaults to 1.
                    Count = _currentOrder.count ?? 1;

                    SetEndUserSelect(_currentOrder.buyer, _currentOrder.buyer_phone, _currentOrder.buyer_address);
                }
                #endregion

                #region 如果布局不为空 加载布局
                // This branch runs after the order branch when both exist, so the layout's
                // customer, note, size and count replace the order's values.
                if (_ccOrderData != null)
                {
                    //为了防止改变选中项时触发改变事件,先清除事件
                    tlleProduct.EditValueChanged -= new EventHandler(tlleProduct_EditValueChanged);

                    // A null layout script_id becomes -1 when the frame has no positive ScriptId.
                    int cpId = CurrentFrame != null && CurrentFrame.ScriptId > 0 ? CurrentFrame.ScriptId.Value : (_ccOrderData.script_id == null ? -1 : (int)_ccOrderData.script_id);

                    //部分情况下例如模型导出 由于只有布局的外部对象 没有布局对象 而加载产品的时候有可能出现 _ccOrderData.script_id 没有被赋值的情况 强制赋值为二维图的产品
                    if (_ccOrderData.script_id == -1 && _ccOrderData.script_id != null)
                        _ccOrderData.script_id = cpId;

                    tlleProduct.EditValue = cpId;
                    //重新添加绑定事件
                    tlleProduct.EditValueChanged += new EventHandler(tlleProduct_EditValueChanged);

                    slueCustomers.EditValue = _ccOrderData.customer_id;
                    meNote.Text = _ccOrderData.note;

                    await LoadOrderFormat(cpId);

                    // Missing layout dimensions become 0.
                    TotalHeight = _ccOrderData.height ?? 0;
                    TotalWidth = _ccOrderData.width ?? 0;

                    try
                    {
                        // Unlike the order branch, a missing or unparseable floor-height attribute
                        // here sets FloorHeight to 0, and any exception while reading it also
                        // gives 0.
                        if (_currentOrder != null)
                        {
                            double floorHeight = 0;

                            if (_currentOrder.OrderAttrs.FirstOrDefault(o => OrderAttrDataHelper.FloorHeightKeys.Contains(o.label)) != null)
                            {
                                double.TryParse(_currentOrder.OrderAttrs.FirstOrDefault(o => OrderAttrDataHelper.FloorHeightKeys.Contains(o.label)).value, out floorHeight);
                            }

                            FloorHeight = floorHeight;
                        }
                    }
                    catch
                    {
                        FloorHeight = 0;
                    }
                    // A null layout count defaults to 1.
                    Count = _ccOrderData.count ?? 1;
                }
                #endregion

                #region 当未存在订单和布局的情况 例如 只存在文件的情况
                if (_currentOrder == null && _ccOrderData == null)
                {
                    //为了防止改变选中项时触发改变事件,先清除事件
                    tlleProduct.EditValueChanged -= new EventHandler(tlleProduct_EditValueChanged);
                    // -1 marks that the frame gives no product.
                    int cpId = CurrentFrame != null && CurrentFrame.ScriptId > 0 ? CurrentFrame.ScriptId.Value : -1;

                    if (cpId == -1)
                    {
                        // A frame without a script clears the picker; with no frame at all the
                        // picker keeps its current value and that id is read into cpId for the
                        // spec load.
                        if (CurrentFrame != null)
                            tlleProduct.EditValue = null;
                        else if (tlleProduct.EditValue != null)
                            int.TryParse(tlleProduct.EditValue.ToString(), out cpId);
                    }
                    else
                    {
                        tlleProduct.EditValue = cpId;
                    }

                    //重新添加绑定事件
                    tlleProduct.EditValueChanged += new EventHandler(tlleProduct_EditValueChanged);

                    // 接单布局备注
                    if (CurrentFrame != null && CurrentFrame.OrderAttrs != null)
                    {
                        foreach (OrderAttrData info in CurrentFrame.OrderAttrs)
                        {
                            // Every attribute named 备注 is copied to the note, so the last one
                            // wins.
                            if (info.name == "备注")
                            {
                                meNote.Text = info.value;
                            }
                        }
                    }

                    // When letOrderForMatRefresh is false, one spec load is skipped and the flag
                    // is set to true, so the next call loads it.
                    if (letOrderForMatRefresh)
                        await LoadOrderFormat(cpId);
                    else
                        letOrderForMatRefresh = true;
                }
                #endregion

                // Raised only after a non-null data set with a product list; it passes the script
                // info held at this point.
                ColorChanged?.Invoke(_currentScriptInfoData);
            }
        }

        /// <summary>
        /// 加载基础数据
        /// </summary>
        /// <returns></returns>
        private async System.Threading.Tasks.Task LoadBaseData()
        {
            // The customer picker fits its popup to the content and shows a prompt text while
            // nothing is selected.
            slueCustomers.Popup += new EventHandler(Properties_PopupNoTextEdit);
            slueCustomers.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
            slueCustomers.Properties.NullText = MessageInfo.SelectAgentNullText;

            tlleProduct.Properties.ShowFooter = false;
            tlleProduct.Properties.NullText = MessageInfo.SelectProductsNullText;

            OrderFormBasicHelper helper = new OrderFormBasicHelper();
            // Load errors go to an empty handler, so a failed load shows nothing to the user.
            helper.OnErrorOccurred += (ex) => { };
            // The completion handler is attached before LoadData starts, so the form fill is in
            // place when the helper reports completion.
            helper.OnLoadDataCompleted += helper_OnLoadDataCompleted;
            await helper.LoadData(false);
        }

        /// <summary>
        /// 刷新订单规格
        /// </summary>
        private async void productSpec_RefreshOrderFormat()
        {
            if (tlleProduct.EditValue != null)
            {
                // The direct cast assumes the picker holds a boxed int; a non-positive id clears
                // the selection instead of loading a spec.
                int proId = (int)tlleProduct.EditValue;
                if (proId > 0)
                {
                    // When the user parameter cc_updateOrderAttr is set, isChangeAttr is reset
                    // before the spec is reloaded.
                    if (Program.CurrentUserEntity.Parameters.cc_updateOrderAttr)
                        this.isChangeAttr = false;

                    await LoadOrderFormat(proId);

                    // The script info is fetched after the spec load and stored for later
                    // ColorChanged and callback use.
                    _currentScriptInfoData = await ScriptInfoDataHelper.GetScriptInfoById((int?)tlleProduct.EditValue, false);

                    // The callback runs only when one is set and _ignoreUpdate is false, and it
                    // gets the new script info with GetCompiler's result.
                    if (getOrderDataForRefreshFormat!=null && !_ignoreUpdate)
                    {
                        getOrderDataForRefreshFormat(_currentScriptInfoData, GetCompiler());
                    }
                }
                else
                {
                    tlleProduct.EditValue = null;
                }
            }

        }

        /// <summary>
        /// 刷新终端用户
        /// </summary>
        private async void RefreshEndUsers(object sender, EventArgs e)
        {
            // The wait indicator is stopped on both the success and the failure path; on failure
            // the user gets a retry message.
            WaitHelper.StartWaiting(this);
            try
            {
                slueCustomers_EditValueChanged(sender, e);
                WaitHelper.StopWaiting();
            }
            catch (Exception)
            {
                WaitHelper.StopWaiting();
                XtraMessageBox.Show("刷新终端用户失败，请重试。");
            }
        }
    }
}
