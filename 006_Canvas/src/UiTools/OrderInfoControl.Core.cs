/*
 * User control for an order's information: customer, product, size, count, end user, brand, dates
 * and the product's order attributes. One OrderInfoControlData instance is kept for the whole
 * control. Width, height and count reach it through setters and edit events, and every other field
 * is gathered again from the controls whenever DataSource is read. An edit runs
 * EditorOnEditValueChanged, which refreshes the dependent values through SyncExpressionValues,
 * stores the collected attributes on the current frame, and raises OrderAttrUpdated with a
 * Compiler built from the customer and those attributes. Loading starts through the LoadDataSource
 * overloads, which reset the order state and then load the basic lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Canvas.MyDrawTools;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Localization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace Canvas.UiTools
{
    /// <summary>
    /// 订单信息：客户、产品、尺寸、数量、终端客户与产品的订单属性
    /// </summary>
    public partial class OrderInfoControl : UserControl
    {
        private OrderData _currentOrder;
        private CCOrderData _ccOrderData;
        private ScriptInfoData _currentScriptInfoData;
        /// <summary>
        /// While set, EditorOnEditValueChanged ignores all edits, so values can be filled in
        /// without cascading updates.
        /// </summary>
        private bool _ignoreUpdate;
        private bool isChangeAttr;
        /// <summary>
        /// Set by each LoadDataSource overload from its refreshFormat argument; the single-argument
        /// overload sets it to true.
        /// </summary>
        private bool letOrderForMatRefresh = true;
        private EditorMode _mode = EditorMode.Design;
        private List<string> customerBrandList = new List<string>();
        private readonly Dictionary<OrderFormatData, LayoutControlItem> _conditionOrderFormats = new Dictionary<OrderFormatData, LayoutControlItem>();
        private readonly Dictionary<OrderFormatData, GridLookUpEditBase> _conditionOrderFormatValuesForLookupEdit = new Dictionary<OrderFormatData, GridLookUpEditBase>();
        private readonly Dictionary<OrderFormatData, List<string>> _conditionOrderFormatItem = new Dictionary<OrderFormatData, List<string>>();
        /// <summary>
        /// The one instance that DataSource hands out. Callers holding it see later changes,
        /// because every read refreshes this same object.
        /// </summary>
        private readonly OrderInfoControlData _dataSource = new OrderInfoControlData { count = 1, orderAttrs = new List<OrderAttrData>() };

        /// <summary>是否显示终端客户选择</summary>
        public static bool CustomerSelector { get; set; }

        public bool IsChangeAttrWithSameScriptId { get; set; }

        public Func<int?> getCustomerId;
        public Action<ScriptInfoData, Compiler> getOrderDataForRefreshFormat;
        public Action<ScriptInfoData, Compiler> _scriptInfoDataCallbackDelegate;

        public event Action<ScriptInfoData> ColorChanged;
        public event Action<ScriptInfoData, Compiler> OrderAttrUpdated;
        public event Action OnDataLoaded;

        public OrderInfoControl()
        {
            InitializeComponent();
        }

        public Frame CurrentFrame { get; private set; }

        /// <summary>
        /// 界面上的订单信息，每次读取时从控件收集
        /// </summary>
        public OrderInfoControlData DataSource
        {
            // Only fields shown in controls are refreshed here. Width, height, floor height and
            // count keep whatever the setters and edit events last stored.
            get
            {
                // Any non-int selection, including none, is stored as 0.
                _dataSource.customerId = slueCustomers.EditValue is int id ? id : 0;
                _dataSource.scriptId = tlleProduct.EditValue is int sid ? sid : 0;
                _dataSource.productName = tlleProduct.Text;
                _dataSource.endUserName = teCustomerName.Text;
                _dataSource.endUserPhone = teCustomerPhone.Text;
                _dataSource.endUserAddr = teProjectAddr.Text;
                _dataSource.projectAddr = teProjectAddr.Text;
                _dataSource.Note = meNote.Text;
                _dataSource.brand_name = cbBrandName.SelectedItem as string;
                _dataSource.due_time = deDueTime.EditValue as DateTime?;
                _dataSource.handle_time = deHandleTime.EditValue as DateTime?;
                // The attribute list is replaced with a new list on every read, so an earlier
                // reference to orderAttrs does not follow later edits.
                _dataSource.orderAttrs = CollectOrderAttrs();
                return _dataSource;
            }
        }

        public CustomerData Customer
        {
            get
            {
                var basic = OrderFormBasicHelper.OrderFormBasicItemDatas;
                // Returns null when the basic data has not loaded yet or no customer is selected.
                if (basic == null || basic.CustomerList == null || !(slueCustomers.EditValue is int id))
                    return null;
                return basic.CustomerList.FirstOrDefault(c => c.id == id);
            }
        }

        public int Count
        {
            get { return _dataSource.count; }
            // The control and the backing field are kept in step; both are written on every set.
            set { _dataSource.count = value; seCount.EditValue = value; }
        }

        public double TotalWidth
        {
            get { return _dataSource.width; }
            set { _dataSource.width = value; teWidth.Text = value.ToString(); }
        }

        public double TotalHeight
        {
            get { return _dataSource.height; }
            set { _dataSource.height = value; teHeight.Text = value.ToString(); }
        }

        public double FloorHeight
        {
            get { return _dataSource.floorheight; }
            set { _dataSource.floorheight = value; }
        }

        private async void OrderInfoControl_Load(object sender, EventArgs e)
        {
            await LoadBaseData();
        }

        /// <summary>
        /// A new helper is created on each call, and its completion handler is subscribed before
        /// loading so that the callback is not missed.
        /// </summary>
        private async Task LoadBasicInfo()
        {
            OrderFormBasicHelper helper = new OrderFormBasicHelper();
            helper.OnLoadDataCompleted += helper_OnLoadDataCompleted;
            await helper.LoadData(false);
        }

        private void OnOrderFormBasicLoaded()
        {
            helper_OnLoadDataCompleted();
        }

        /// <summary>
        /// 读取产品的订单格式，重建属性表单
        /// </summary>
        public Task LoadOrderFormat(int scriptId)
        {
            return updateControl2(scriptId);
        }

        public void LoadDataSource(Frame frame, bool clearOrder)
        {
            LoadDataSource(frame, clearOrder, true);
        }

        /// <summary>
        /// Being async void, this returns to the caller at the first await, and callers cannot wait
        /// for the load to finish.
        /// </summary>
        public async void LoadDataSource(Frame frame, bool clearOrder, bool refreshFormat)
        {
            // Clearing drops both the plain order and the CC order, so the next load starts with
            // no order attached.
            if (clearOrder)
            {
                _currentOrder = null;
                _ccOrderData = null;
            }
            letOrderForMatRefresh = refreshFormat;
            CurrentFrame = frame;
            await LoadBasicInfo();
        }

        /// <summary>
        /// A null order means no CC order: the frame is taken and only the basic lists are loaded.
        /// Otherwise the order ids are copied into the data source, a missing order_id becoming 0,
        /// and SetCCOrder takes over.
        /// </summary>
        public async void LoadDataSource(CCOrderData order, Frame frame, bool refreshFormat)
        {
            _currentOrder = null;
            letOrderForMatRefresh = refreshFormat;
            if (order == null)
            {
                _ccOrderData = null;
                CurrentFrame = frame;
                await LoadBasicInfo();
                return;
            }
            _dataSource.ccorderId = order.id;
            _dataSource.orderId = order.order_id ?? 0;
            _dataSource.cc_code = order.cc_code;
            SetCCOrder(order, frame);
        }

        /// <summary>
        /// 没有框的设计：按保存的属性与产品显示订单属性
        /// </summary>
        public void LoadNullFrameDataSource(List<OrderAttrData> orderAttrs, int scriptId)
        {
            CurrentFrame = null;
            // The change handler is detached while the product is set, so
            // productSpec_RefreshOrderFormat does not run for this value. It is attached again
            // right after.
            tlleProduct.EditValueChanged -= tlleProduct_EditValueChanged;
            // Ids of 0 or below clear the product selection.
            tlleProduct.EditValue = scriptId > 0 ? (object)scriptId : null;
            tlleProduct.EditValueChanged += tlleProduct_EditValueChanged;
            CreateScriptInfoFormat(orderAttrs, scriptId);
        }

        public async Task SetProduct(int? scriptId)
        {
            await SelectByScriptId(scriptId);
        }

        public async Task SetCustomer(int customerId)
        {
            await BindCustomer(customerId);
        }

        public void SetEndUser(string name, string phone, string addr, DateTime? dueTime, DateTime? handleTime, string brandName, bool erect)
        {
            SetEndUserSelect(name, phone, addr);
            // Missing dates leave the previous values in the editors instead of clearing them.
            if (dueTime.HasValue)
                deDueTime.DateTime = dueTime.Value;
            if (handleTime.HasValue)
                deHandleTime.DateTime = handleTime.Value;
            if (!string.IsNullOrEmpty(brandName))
            {
                // An unknown brand is added to the customer's list so that it can be selected.
                if (!customerBrandList.Contains(brandName))
                    customerBrandList.Add(brandName);
                // Setting the source to null first makes the combo rebind, since assigning the
                // same list instance again would not refresh it.
                cbBrandName.DataSource = null;
                cbBrandName.DataSource = customerBrandList;
                cbBrandName.SelectedItem = brandName;
            }
            _dataSource.erect = erect;
        }

        private void SetEndUserSelect(string name, string phone, string addr)
        {
            teCustomerName.Text = name;
            teCustomerPhone.Text = phone;
            teProjectAddr.Text = addr;
        }

        public async void SetFrame(Frame frame)
        {
            await SetOrder(frame);
        }

        public void SetWidthHeightEnable(bool enable)
        {
            // Both the layout items and the editors are toggled, so the captions and fields are
            // enabled or disabled together.
            lciWidth.Enabled = lciHeight.Enabled = teWidth.Enabled = teHeight.Enabled = enable;
        }

        public void ShowCustomerHint()
        {
            XtraMessageBox.Show(MessageInfo.SelectAgentNullText);
            slueCustomers.Focus();
        }

        public void ShowProductHint()
        {
            XtraMessageBox.Show(MessageInfo.SelectProductsNullText);
            tlleProduct.Focus();
        }

        private void ShowCustomerBrand(EditorMode mode, bool show)
        {
            lciBrand.Visibility = show ? LayoutVisibility.Always : LayoutVisibility.Never;
            // The brand stays visible in order mode but cannot be changed there.
            cbBrandName.Enabled = mode != EditorMode.Order;
        }

        /// <summary>
        /// 按条件刷新属性的显示与下拉选项
        /// </summary>
        public Task RefreshOrderFormatForm()
        {
            return SyncExpressionValues();
        }

        private Task SetAttrLayoutControlItem(OrderFormatData rule, LayoutControlItem lci, bool isColor)
        {
            return SetControl(rule, isColor, lci);
        }

        private Task SetColorControl(OrderFormatData rule, LayoutControlItem lci, bool isInner)
        {
            return SetControl(rule, true, lci);
        }

        /// <summary>
        /// 颜色下拉：已选的颜色在前，其后是给出的颜色，没有给出时为色卡的全部颜色
        /// </summary>
        private string getColorCombolist(string selected, string colorList, bool isInner)
        {
            var colors = new List<string>();
            if (!string.IsNullOrEmpty(selected))
                colors.Add(selected);
            // Uses the given semicolon-separated list, or the name of every color card when none
            // is given; a null card list counts as empty.
            var cards = colorList != null ? colorList.Split(';').ToList()
                : (DataLoaderFactory.Instance.GetLoader<CCColor>().Items ?? new List<CCColor>()).Select(c => c.name).ToList();
            // Duplicates are dropped and the selected color stays first. For example, selected "白"
            // and list "黑;白;灰" give "白;黑;灰".
            colors.AddRange(cards.Where(c => !colors.Contains(c)));
            return string.Join(";", colors);
        }

        private bool CheckLabelValidation(string label)
        {
            // Empty labels and labels in IgnorAttrKeys are rejected.
            return !string.IsNullOrEmpty(label) && !OrderAttrDataHelper.IgnorAttrKeys.Contains(label);
        }

        /// <summary>
        /// 订单属性的颜色改为格式里的名称（内外侧颜色与颜色互相对应）
        /// </summary>
        public List<OrderAttrData> FixOrderAttrColor(List<OrderAttrData> orderAttrs)
        {
            if (orderAttrs == null || _currentScriptInfoData == null || _currentScriptInfoData.OrderFormats == null)
                return orderAttrs;
            foreach (var attr in orderAttrs)
            {
                var keys = ColorKeysOf(attr.label);
                // Attributes that are not colors, or whose label the product format already uses,
                // stay as they are.
                if (keys == null || _currentScriptInfoData.OrderFormats.Any(f => f.label == attr.label))
                    continue;
                // Renames to the first format label in the same color group. For example, an
                // attribute labelled with a ColorKeys entry takes the label, name and key of a
                // format that uses an InnerColorKeys label. The list is changed in place and
                // returned.
                var format = _currentScriptInfoData.OrderFormats.FirstOrDefault(f => keys.Contains(f.label));
                if (format != null)
                {
                    attr.label = format.label;
                    attr.name = format.name;
                    attr.key = format.key;
                }
            }
            return orderAttrs;
        }

        /// <summary>
        /// The reverse of FixOrderAttrColor: a format takes the label and name of a stored
        /// attribute from the same color group. Its key is left unchanged.
        /// </summary>
        private List<OrderFormatData> FixOrderForMatColor(List<OrderAttrData> orderAttrs, List<OrderFormatData> formats)
        {
            foreach (var format in formats)
            {
                var keys = ColorKeysOf(format.label);
                if (keys == null || orderAttrs.Any(a => a.label == format.label))
                    continue;
                var attr = orderAttrs.FirstOrDefault(a => keys.Contains(a.label));
                if (attr != null)
                {
                    format.label = attr.label;
                    format.name = attr.name;
                }
            }
            return formats;
        }

        private static List<string> ColorKeysOf(string label)
        {
            // Inner colors and plain colors form one interchangeable group, and outer colors form
            // a separate one. Any other label returns null, meaning no color mapping.
            if (OrderAttrDataHelper.InnerColorKeys.Contains(label) || OrderAttrDataHelper.ColorKeys.Contains(label))
                return OrderAttrDataHelper.InnerColorKeys.Concat(OrderAttrDataHelper.ColorKeys).ToList();
            if (OrderAttrDataHelper.OutterColorKeys.Contains(label))
                return OrderAttrDataHelper.OutterColorKeys;
            return null;
        }

        /// <summary>
        /// 表单上的订单属性
        /// </summary>
        private List<OrderAttrData> CollectOrderAttrs()
        {
            var attrs = new List<OrderAttrData>();
            // The color items come first, so a color value wins when a format item repeats the
            // same label.
            foreach (var lci in OrderFormatItems())
            {
                var format = (OrderFormatData)lci.Tag;
                // Labels are unique in the result; only the first item for each label is kept.
                if (attrs.Any(a => a.label == format.label))
                    continue;
                // The control's display text is stored as both the value and its English value.
                string text = lci.Control.Text;
                attrs.Add(new OrderAttrData
                {
                    key = format.key,
                    key_english = format.english,
                    name = format.name,
                    label = format.label,
                    value = text,
                    value_english = text
                });
            }
            // The note is added as its own attribute only when no format supplies one and the note
            // is not empty.
            if (!attrs.Any(a => a.label == "备注") && !string.IsNullOrEmpty(meNote.Text))
                attrs.Add(new OrderAttrData { label = "备注", name = "备注", key = "备注", value = meNote.Text, value_english = meNote.Text });
            return attrs;
        }

        private IEnumerable<LayoutControlItem> OrderFormatItems()
        {
            // Hidden color items are left out, so their values are not collected.
            var items = new[] { lciInnerColor, lciOuterColor }.Where(l => l.Visibility != LayoutVisibility.Never);
            // With no root in the second layout, only the color items are returned.
            if (layoutControl2.Root != null)
                items = items.Concat(layoutControl2.Root.Items.OfType<LayoutControlItem>());
            // Only items tagged with an OrderFormatData and bound to a control count, which makes
            // the cast in CollectOrderAttrs always succeed.
            return items.Where(l => l.Tag is OrderFormatData && l.Control != null);
        }

        /// <summary>
        /// 把表单的属性存回当前框
        /// </summary>
        private void CommitCurrentFrameInfo()
        {
            if (CurrentFrame != null)
                CommitOrderAttrToFrame(CurrentFrame);
        }

        private void CommitOrderAttrToFrame(Frame frame)
        {
            frame.OrderAttrs = CollectOrderAttrs();
            // The frame's ScriptId changes only when a product with a positive id is selected;
            // otherwise it keeps its old value.
            if (tlleProduct.EditValue is int scriptId && scriptId > 0)
                frame.ScriptId = scriptId;
        }

        private Compiler GetCompiler()
        {
            // A new compiler is built on every call from the current customer, which may be null,
            // and the collected attributes.
            Compiler compiler = new Compiler();
            compiler.InitCustomerData(Customer);
            compiler.InitOrderAttr(CollectOrderAttrs());
            return compiler;
        }

        private void tlleProduct_EditValueChanged(object sender, EventArgs e)
        {
            productSpec_RefreshOrderFormat();
        }

        private void slueCustomers_EditValueChanged(object sender, EventArgs e)
        {
            LoadCustomerInfo();
        }

        private void deHandleTime_EditValueChanged(object sender, EventArgs e)
        {
            _dataSource.handle_time = deHandleTime.EditValue as DateTime?;
        }

        private async void EditorOnEditValueChanged(object sender, EventArgs e)
        {
            if (_ignoreUpdate)
                return;
            double value;
            // A value that does not parse leaves the stored width, height or count as it was, but
            // the sync, commit and event below still run.
            if (sender == teWidth && double.TryParse(teWidth.Text, out value))
                _dataSource.width = value;
            else if (sender == teHeight && double.TryParse(teHeight.Text, out value))
                _dataSource.height = value;
            else if (sender == seCount && int.TryParse(seCount.Text, out int count))
                _dataSource.count = count;
            // The order matters: expressions are synchronized first, so the attributes stored on
            // the frame and passed in the event include the refreshed values.
            await SyncExpressionValues();
            CommitCurrentFrameInfo();
            OrderAttrUpdated?.Invoke(_currentScriptInfoData, GetCompiler());
        }

        private void ColorEditorOnEditValueChanged(object sender, EventArgs e)
        {
            EditorOnColorValueChanged(sender, e);
        }

        private void Editor_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to the next tab stop, wrapping around at the end.
            if (e.KeyChar == (char)Keys.Enter)
                SelectNextControl((Control)sender, true, true, true, true);
        }

        /// <summary>
        /// Every key other than a digit, '.', '-' or backspace is marked handled and so dropped.
        /// Pasted text is not filtered here, because paste raises no KeyPress.
        /// </summary>
        private void Text_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 数字字段只收数字、小数点与退格
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-' && e.KeyChar != (char)Keys.Back)
                e.Handled = true;
        }

        private void GridlookUpEdit1_ProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            AddNewValue(((GridLookUpEditBase)sender).Properties.DataSource as List<OrderFormatItem>, e);
        }

        private void SearchlookUpEdit1_ProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            AddNewValue(((GridLookUpEditBase)sender).Properties.DataSource as List<OrderFormatItem>, e);
        }

        /// <summary>
        /// Typed text is added as a new item when its key is not already in the list. Marking the
        /// event handled then accepts the value. Empty text, or a source that is not a List of
        /// OrderFormatItem, is ignored and Handled stays false.
        /// </summary>
        private static void AddNewValue(List<OrderFormatItem> items, ProcessNewValueEventArgs e)
        {
            string text = e.DisplayValue as string;
            if (items == null || string.IsNullOrEmpty(text))
                return;
            if (!items.Any(i => i.Key == text))
                items.Add(new OrderFormatItem { Key = text, Value = "", Note = "" });
            e.Handled = true;
        }

        private void Properties_Popup(object sender, EventArgs e)
        {
        }

        private void Properties_PopupNoTextEdit(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 产品树里点到分组只展开，不选中
        /// </summary>
        private void TreeList_MouseUp(object sender, MouseEventArgs e)
        {
            // Clicking a group node only toggles its expansion and leaves the selection as it was.
            var node = tlleProduct.Properties.TreeList.FocusedNode;
            if (node != null && node.HasChildren)
            {
                node.Expanded = !node.Expanded;
                return;
            }
            if (node != null)
            {
                // A leaf node selects the value of its "Id" column and closes the popup.
                tlleProduct.EditValue = node.GetValue("Id");
                tlleProduct.ClosePopup();
            }
        }
    }
}

namespace Canvas.UiTools
{
    public partial class OrderInfoControl
    {
        /// <summary>Selects the product and shows the given attributes instead of its format.</summary>
        public async Task SetProduct(int? scriptId, List<OrderAttrData> orderAttrs)
        {
            // The given attributes are passed on to SelectByScriptId together with the product id.
            await SelectByScriptId(scriptId, orderAttrs);
        }
    }
}
