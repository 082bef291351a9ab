using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Canvas;
using Canvas.Extension;
using Canvas.Design;
using Canvas.MyDrawTools;
using Canvas.UiTools;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Localization;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace DesignCenter.Design
{
    /// <summary>
    /// The editor's controls, state, constructor, events and properties, and the members its
    /// pieces call under other names.
    /// </summary>
    public partial class DesignEditorDlg
    {
        #region controls

        private BarManager barManager1;
        private BarButtonItem bbiSave;
        private BarButtonItem bbiSaveOrder;
        private BarButtonItem bbiFrame;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage page_order;
        private XtraTabPage page_property;
        private XtraTabControl tcEditor;
        private XtraTabPage tpWindow;
        private XtraTabControl flClient;
        private XtraTabPage tpCanvas;
        private XtraTabPage tpLClient;
        private DesignCanvas m_canvas;
        private OrderInfoControl orderInfoControl1;
        private ProfilePanel rightPanel;
        private PropertyGrid pgProperty;
        private GalleryControl gc_annex;
        private ComboBox cboFrame;
        private ComboBox cboTopLight;
        private CheckEdit chLeft;
        private CheckEdit chLeft1;
        private CheckEdit chRight;
        private CheckEdit chHore;
        private CheckEdit chVert;
        private CheckEdit chTopLeft;
        private CheckEdit chTopRight;

        #endregion

        #region state

        private DesignModel _modelData;
        private DesignData _designData;
        private CCOrderData _ccOrderData;
        private OrderData _currentOrder;
        private FinanceOrderGroup _financeOrderGroup;
        private string _filename = "";
        private string _filename_Eng = "";
        private int _catelogId;
        private int _seriesId;
        private bool _isLoadingData;
        private bool _hasStatus;
        private bool _shouldRaiseSaveOrderEvent;
        private double area;
        private Leaf _selectedLeaf;
        private List<OutitemBomData> _outitemBomList = new List<OutitemBomData>();
        private List<OutitemGlassData> _outitemGlassList = new List<OutitemGlassData>();
        private List<OutitemAddonData> _outitemAddonList = new List<OutitemAddonData>();
        private List<OutitemBomData> _originalOutitemBoms = new List<OutitemBomData>();
        private List<OutitemBomData> _appendOutitemBomList = new List<OutitemBomData>();
        private List<OutitemBomData> _appendOutitemBomListBackUp = new List<OutitemBomData>();
        private List<OutitemGlassData> _appendOutitemGlassList = new List<OutitemGlassData>();
        private List<OutitemAddonData> _appendOutitemAddonList = new List<OutitemAddonData>();
        private List<OutitemBomData> _manualOutitemBomList = new List<OutitemBomData>();
        private List<OutitemAddonData> _manualOutitemAddonList = new List<OutitemAddonData>();
        private List<CCColorMoneySolution> _ccColorMoneySolution = new List<CCColorMoneySolution>();
        private List<CCFormulaVaildHelper.CCFormulaValidaLog> _ccformulavalidList;
        private List<OrderValidationLog> orderValidationLogs = new List<OrderValidationLog>();
        private List<OutitemTagData> outitemTagDatas;
        private List<ProcessStepPriceData> processStepPriceDatas;
        private List<ImageModel> imageList = new List<ImageModel>();
        private GalleryItem rightClickGalleryItem;

        // The drawing's top view (see UpdateTopView); null when the drawing holds none.
        private DesignModel _topView;

        #endregion

        #region events

        /// <summary>Raised once a template is saved, with its thumbnail.</summary>
        public event SaveDesignCompleted saveDesignCompletedHandler;

        private event Action<CCOrderData> saveOrderEventHandle;

        private event Action<OrderData> SaveOrderCompleted;

        private event Action shownCompleted;

        public event Action<CCOrderData> OnSavePendingCompleted
        {
            add { saveOrderEventHandle += value; }
            remove { saveOrderEventHandle -= value; }
        }

        public event Action<OrderData> OnSaveOrderCompleted
        {
            add { SaveOrderCompleted += value; }
            remove { SaveOrderCompleted -= value; }
        }

        /// <summary>Raised when the editor is shown, and again once a loaded drawing stands on the canvas.</summary>
        public event Action OnShownCompleted
        {
            add { shownCompleted += value; }
            remove { shownCompleted -= value; }
        }

        #endregion

        public DesignEditorDlg()
        {
            _modelData = new DesignModel();
            InitializeComponent();
        }

        #region properties

        public EditorMode EditorMode { get; set; }

        /// <summary>0: the user's own template; any other value: a shared one.</summary>
        public new int DesignMode { get; set; }

        public OrderInfoControlData OrderInfoData
        {
            get { return orderInfoControl1.DataSource; }
        }

        public CustomerData CurrentCustomer
        {
            get { return orderInfoControl1.Customer; }
        }

        public List<Frame> SelectedFrame
        {
            get { return m_canvas.WindowFrames.Where(f => f.Selected).ToList(); }
        }

        public ProfileSolutionData SelectedProfileSolutionData { get; set; }

        public AddonSolutionData SelectedAddonSolutionData { get; set; }

        public ProductSeriesData SelectedSeriesData { get; set; }

        public bool IsBomListModify { get; set; }

        public bool IsBomListModifyLatest { get; set; }

        public bool AddPendingOrderFirstTime { get; set; }

        public List<OrderOutitemMapper> SubOrderList { get; set; }

        /// <summary>The library folder a template is saved into; none keeps the template's own.</summary>
        public DesignCatelogData DesignCatelog { get; set; }

        /// <summary>The order attributes of the order saved last, which the next new order starts from.</summary>
        public List<OrderAttrData> OrderAttrs { get; set; }

        #endregion

        public void SetPositionInfo(UnitPoint unitpos)
        {
        }

        public void SetSnapInfo(ISnapPoint snap)
        {
        }

        #region members the pieces call under other names

        private System.Threading.Tasks.Task LoadCCorderOutitem()
        {
            return LoadCCOrderOutitems();
        }

        private System.Threading.Tasks.Task<Tuple<bool, bool>> ShowBomListDlg()
        {
            return CheckPrintSettingsIsMatch();
        }

        private System.Threading.Tasks.Task<int> GetProfileSolutionId()
        {
            return GetSolutionIdAsync();
        }

        private System.Threading.Tasks.Task<bool> SavePendingOrder()
        {
            return Save();
        }

        public System.Threading.Tasks.Task ShowPendingOrderInfo(CCOrderData ccOrder, bool needAutoSetProfile)
        {
            return LoadCCOrder(ccOrder, needAutoSetProfile);
        }

        private Task LoadOrderGroupThumbAsync(CCOrderData order)
        {
            return UpdateAnnexAsync(order);
        }

        private System.Threading.Tasks.Task<double> GetComputedArea()
        {
            return ParseCanvasArea();
        }

        private System.Threading.Tasks.Task<bool> ValidateOrder(List<OrderValidationLog> logs)
        {
            return CompileScriptValidate(logs);
        }

        private void FinCheckProcess(int orderId)
        {
            CheckOrderCompanyInformation(orderId);
        }

        /// <summary>The window variables of every frame on the canvas.</summary>
        private Task PrepareVarData(CydeTo.DataTools.Compiler compiler)
        {
            return CompileWindowArea(compiler, null);
        }

        #endregion

        #region opening

        /// <summary>
        /// Opened from the Modules menu with nothing, the editor designs a template; opened by an
        /// order screen it gets that screen's finance group, and the screen fills it once it is
        /// shown (OnShownCompleted).
        /// </summary>
        public override async void ShowModule(bool firstShow, object data)
        {
            base.ShowModule(firstShow, data);
            if (!firstShow)
                return;
            _financeOrderGroup = data as FinanceOrderGroup;
            // An order of a contract is filed, and its window code checked, in that contract.
            if (_financeOrderGroup != null)
                orderInfoControl1.DataSource.financeGroupId = _financeOrderGroup.id;
            LoadSashOpenWayData();
            LoadRelationData();
            LoadProcessCostData();
            LoadColorMoneySolutionData();
            // The profile panel lists the series with their solutions.
            await new ProductSeriesHelper().LoadData();
            await new ProfileSolutionHelper().LoadData();
            await new AddonSolutionHelper().LoadData();
            // The profiles and glass a chosen series gives the frames.
            await new ProfileDataHelper().LoadData();
            await new GlassDataHelper().LoadData();
            await new CCGlassSolutionItemHelper().LoadData();
            rightPanel.FillSeries();
            if (_financeOrderGroup == null)
            {
                EditorMode = EditorMode.Design;
                _designData = data as DesignData;
                await LoadDesignData();
            }
        }

        // Shown comes from the message loop, after the opener has attached its handlers: Mono
        // raises it inside Show(), so the editor posts it on.
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            BeginInvoke(new Action(() => shownCompleted?.Invoke()));
        }

        /// <summary>A new production order, drawn from a template when one is given.</summary>
        public async void ShowAddOrderInfo(DesignData design)
        {
            EditorMode = EditorMode.Order;
            Text = "新增订单";
            if (design == null)
            {
                orderInfoControl1.LoadDataSource(m_canvas.SelectFrame, true);
            }
            else
            {
                // The drawing loaded tells the opener again (OnShownCompleted), which hands the same template.
                if (_designData == design)
                    return;
                _designData = design;
                await LoadDesignData();
            }
            // A contract's new order is for the contract's customer.
            if (_financeOrderGroup != null && _financeOrderGroup.customer_id > 0)
                await orderInfoControl1.SetCustomer(_financeOrderGroup.customer_id.Value);
        }

        /// <summary>The frames lose their product, so the new order takes its own.</summary>
        public void ClearFrameScript()
        {
            m_canvas.WindowFrames.ForEach(f => f.ScriptId = -1);
        }

        public Task ShowOrderInfo(OrderData orderData, bool needAutoSetProfile = false, EditorMode editmode = EditorMode.Order)
        {
            _currentOrder = orderData;
            return ShowPendingOrderInfo(orderData, needAutoSetProfile, editmode);
        }

        /// <summary>
        /// Loads the design order of a production order onto the canvas.
        /// </summary>
        private Task ShowPendingOrderInfo(int? ccOrderId, int? ccOrderItemId, bool needAutoSetProfile, EditorMode editmode)
        {
            var ccOrder = ccOrderId.HasValue ? new CCOrderData { id = ccOrderId.Value, order_id = _currentOrder == null ? (int?)null : _currentOrder.id } : null;
            return LoadCCOrder(ccOrder, needAutoSetProfile);
        }

        #endregion

        #region dialog handlers

        private async void OnSelfCheckPassed()
        {
            await SavePendingOrder();
            bbiSave.Enabled = true;
        }

        private void OnSelfCheckCancelled()
        {
            bbiSave.Enabled = true;
        }

        /// <summary>The hand-made split replaces the computed parts of the order.</summary>
        private void OnManualBomEditCompleted(Tuple<List<OutitemBomData>, List<OutitemAddonData>> edited)
        {
            var boms = edited.Item1;
            var addons = edited.Item2;
            _manualOutitemBomList = boms;
            _manualOutitemAddonList = addons;
            _outitemBomList = boms;
            _outitemAddonList = addons;
        }

        // After a new order is saved the user goes on designing another one, or leaves.
        private void OnSaveContinueOk()
        {
        }

        private void OnSaveContinueNo()
        {
            WaitHelper.StopWaiting();
            Close();
        }

        #endregion

        #region loading a template

        /// <summary>
        /// Puts a template's drawing on the canvas the way a pending order's drawing is loaded:
        /// frames first, then profiles, top view and the order panel, which read the frames.
        /// </summary>
        private Task DesignDataToModel(DesignData design)
        {
            _modelData.DeserializeModel(design.content);
            Frame.InitFrames(m_canvas, _modelData.ActiveLayer as DrawingLayer);
            _catelogId = design.catelog_id ?? 0;
            ResetProfileData();
            var solutions = rightPanel.LoadProfileData(design.profile_solution_id, design.addon_solution_id);
            SelectedProfileSolutionData = solutions.Item1;
            SelectedAddonSolutionData = solutions.Item2;
            SelectedSeriesData = rightPanel._currentSeries;
            ShowLoadedDrawing();
            UpdateTopView();
            SetNullFrameScriptId();
            m_canvas.DoInvalidate(true);
            orderInfoControl1.LoadDataSource(m_canvas.SelectFrame, false, false);
            return Task.CompletedTask;
        }

        /// <summary>Gives every frame the chosen product's script.</summary>
        private void SetScriptinfodate(int scriptId)
        {
            m_canvas.WindowFrames.ForEach(f => f.ScriptId = scriptId);
        }

        /// <summary>Gives the frames with no script the order panel's one.</summary>
        private void SetNullFrameScriptId()
        {
            int scriptId = orderInfoControl1.DataSource.scriptId;
            m_canvas.WindowFrames.Where(f => f.ScriptId == null || f.ScriptId <= 0).ToList().ForEach(f => f.ScriptId = scriptId);
        }

        #endregion

        #region list filters of the loaded bill of materials

        // Rows the user appended to the computed list are not the system's own rows; manual rows
        // are appended rows with no frame.
        private static bool IsAppendedBom(OutitemBomData p) { return !p.IsSystem; }

        private bool IsManualBom(OutitemBomData p) { return IsAppendedBom(p) && string.IsNullOrEmpty(p.frame_guid); }

        private bool IsAppendedAddon(OutitemAddonData p) { return !p.IsSystem; }

        private bool IsManualAddon(OutitemAddonData p) { return !p.IsSystem && string.IsNullOrEmpty(p.frame_guid); }

        private bool IsAppendedGlass(OutitemGlassData p) { return !p.IsSystem; }

        private void OnColorMoneySolutionLoadFailed(Exception ex)
        {
            XtraMessageBox.Show(string.Format(MessageInfo.LoadInfoErrorMsg, "颜色加价方案"), CydeTo.Program.Vendor);
        }

        private void OnColorMoneySolutionLoaded()
        {
            _ccColorMoneySolution = CCColorMoneySolutionDataHelper.Data ?? new List<CCColorMoneySolution>();
        }

        #endregion

        #region the drawing and its property menus

        // The property menu of each kind of object, made when an object of that kind is first selected.
        private readonly Dictionary<Type, Control> _propertyMenus = new Dictionary<Type, Control>();

        /// <summary>
        /// The property menu whose RelatedObject is the selected object's kind (or the nearest kind it
        /// derives from) is set on the object and shown on the property page.
        /// </summary>
        private void ShowPropertyMenu(List<IDrawObject> selected)
        {
            foreach (var shown in _propertyMenus.Values)
                shown.Visible = false;
            var obj = selected.FirstOrDefault();
            for (var kind = obj == null ? null : obj.GetType(); kind != null; kind = kind.BaseType)
            {
                var menuType = typeof(IPropertyMenu).Assembly.GetTypes().FirstOrDefault(t => typeof(IPropertyMenu).IsAssignableFrom(t)
                    && t.GetCustomAttributes(typeof(PropertyMenuAttribute), false).Cast<PropertyMenuAttribute>().Any(a => a.RelatedObject == kind));
                if (menuType == null)
                    continue;
                Control menu;
                if (!_propertyMenus.TryGetValue(menuType, out menu))
                {
                    menu = (Control)Activator.CreateInstance(menuType);
                    menu.Dock = DockStyle.Fill;
                    // A change made in the menu changes the drawing.
                    ((IPropertyMenu)menu).PropertyChanged += () => ((DrawingLayer)_modelData.ActiveLayer).TriggerContentChanged();
                    page_property.Controls.Add(menu);
                    _propertyMenus[menuType] = menu;
                }
                ((IPropertyMenu)menu).SetMenu(obj, m_canvas);
                menu.Visible = true;
                menu.BringToFront();
                return;
            }
        }

        /// <summary>
        /// The drawing changed: its frames take the chosen series' profiles again, the canvas is drawn
        /// again, the order panel follows it, and so does the property page unless the change was made there.
        /// </summary>
        private void OnDrawingChanged(DrawingLayer layer)
        {
            if (_isLoadingData)
                return;
            SetFrameProfiles();
            m_canvas.DoInvalidate(true);
            RefreshDesignInfo();
            if (!page_property.ContainsFocus)
                ShowPropertyMenu(m_canvas.Model.SelectedObjects.ToList());
        }

        #endregion

        private void InitializeComponent()
        {
            this.barManager1 = new BarManager();
            this.bbiSave = new BarButtonItem();
            this.bbiSaveOrder = new BarButtonItem();
            this.bbiFrame = new BarButtonItem();
            this.xtraTabControl1 = new XtraTabControl();
            this.page_order = new XtraTabPage();
            this.page_property = new XtraTabPage();
            this.tcEditor = new XtraTabControl();
            this.tpWindow = new XtraTabPage();
            this.flClient = new XtraTabControl();
            this.tpCanvas = new XtraTabPage();
            this.tpLClient = new XtraTabPage();
            this.m_canvas = new DesignCanvas(this, _modelData);
            this.orderInfoControl1 = new OrderInfoControl();
            this.rightPanel = new ProfilePanel();
            this.pgProperty = new PropertyGrid();
            this.gc_annex = new GalleryControl();
            this.cboFrame = new ComboBox();
            this.cboTopLight = new ComboBox();
            this.chLeft = new CheckEdit();
            this.chLeft1 = new CheckEdit();
            this.chRight = new CheckEdit();
            this.chHore = new CheckEdit();
            this.chVert = new CheckEdit();
            this.chTopLeft = new CheckEdit();
            this.chTopRight = new CheckEdit();

            this.barManager1.Form = this;
            this.bbiSave.Caption = "保存";
            this.bbiSave.Name = "bbiSave";
            this.bbiSave.ItemClick += new ItemClickEventHandler(this.bbiSave_ItemClick);
            this.bbiSaveOrder.Caption = "下单";
            this.bbiSaveOrder.Name = "bbiSaveOrder";
            this.bbiSaveOrder.ItemClick += new ItemClickEventHandler(this.bbiSaveOrder_ItemClick);
            this.bbiFrame.Caption = "框";
            this.bbiFrame.Name = "bbiFrame";
            this.bbiFrame.ItemClick += new ItemClickEventHandler(this.bbiFrame_ItemClick);
            // The canvas's other drawing tools: a mullion or a sash drawn into the cell clicked.
            var bbiMullion = new BarButtonItem { Caption = "中梃", Name = "bbiMullion" };
            bbiMullion.ItemClick += (s, e) => m_canvas.CommandSelectDrawTool(Canvas.MyDrawTools.Mullion.ObjectType);
            var bbiSash = new BarButtonItem { Caption = "扇", Name = "bbiSash" };
            bbiSash.ItemClick += (s, e) => m_canvas.CommandSelectDrawTool(Canvas.MyDrawTools.Sash.ObjectType);
            // The louvre, folding and lifting screen sashes each behind their feature check, the double
            // screen leaf behind none; the top view is placed where clicked.
            var bbiLouverSash = new BarButtonItem { Caption = "百叶窗", Name = "bbiLouverSash" };
            bbiLouverSash.ItemClick += (s, e) => SelectLouverSashTool();
            var bbiFoldLouverLeaf = new BarButtonItem { Caption = "折叠百叶扇", Name = "bbiFoldLouverLeaf" };
            bbiFoldLouverLeaf.ItemClick += (s, e) => SelectFoldLouverLeafTool();
            var bbiFoldLeaf = new BarButtonItem { Caption = "折叠玻扇", Name = "bbiFoldLeaf" };
            bbiFoldLeaf.ItemClick += (s, e) => SelectFoldLeafTool();
            var bbiFoldScreenLeaf = new BarButtonItem { Caption = "折叠纱扇", Name = "bbiFoldScreenLeaf" };
            bbiFoldScreenLeaf.ItemClick += (s, e) => SelectFoldScreenLeafTool();
            var bbiVScreenSash = new BarButtonItem { Caption = "提拉纱扇", Name = "bbiVScreenSash" };
            bbiVScreenSash.ItemClick += (s, e) => SelectVScreenSashTool();
            var bbiDoubleScreenLeaf = new BarButtonItem { Caption = "对开纱扇", Name = "bbiDoubleScreenLeaf" };
            bbiDoubleScreenLeaf.ItemClick += (s, e) => m_canvas.CommandSelectDrawTool(Canvas.MyDrawTools.DoubleScreenLeaf.ObjectType);
            var bbiTopView = new BarButtonItem { Caption = "俯视图", Name = "bbiTopView" };
            bbiTopView.ItemClick += (s, e) => m_canvas.CommandSelectDrawTool(Canvas.MyDrawTools.TopView.ObjectType);
            var tools = new BarItem[] { this.bbiSave, this.bbiSaveOrder, this.bbiFrame, bbiMullion, bbiSash, bbiLouverSash, bbiFoldLouverLeaf, bbiFoldLeaf, bbiFoldScreenLeaf, bbiVScreenSash, bbiDoubleScreenLeaf, bbiTopView };
            this.barManager1.Items.AddRange(tools);

            this.m_canvas.Dock = DockStyle.Fill;
            this.m_canvas.Name = "m_canvas";
            this.m_canvas.SelectionChanged += this.ShowPropertyMenu;
            ((DrawingLayer)this._modelData.ActiveLayer).ContentChanged += this.OnDrawingChanged;
            // The sash menu's lock and handle setting: the lock points of the sash's open way in the series chosen.
            this.m_canvas.bsu = sash =>
            {
                if (SelectedSeriesData == null) return;
                using (var dlg = new Canvas.LockSettingTool.SashLockSettingDlg(SelectedSeriesData.id, sash.SashOpenWay))
                    dlg.ShowDialog(this);
            };
            this.tpCanvas.Name = "tpCanvas";
            this.tpCanvas.Controls.Add(this.m_canvas);
            this.tpLClient.Name = "tpLClient";
            foreach (Control c in new Control[] { this.cboFrame, this.cboTopLight, this.chLeft, this.chLeft1, this.chRight, this.chHore, this.chVert, this.chTopLeft, this.chTopRight })
            {
                c.Dock = DockStyle.Top;
                this.tpLClient.Controls.Add(c);
            }
            this.flClient.Dock = DockStyle.Fill;
            this.flClient.Name = "flClient";
            this.flClient.TabPages.AddRange(new XtraTabPage[] { this.tpCanvas, this.tpLClient });
            this.tpWindow.Name = "tpWindow";
            this.tpWindow.Controls.Add(this.flClient);
            this.tcEditor.Dock = DockStyle.Fill;
            this.tcEditor.Name = "tcEditor";
            this.tcEditor.TabPages.Add(this.tpWindow);

            this.orderInfoControl1.Dock = DockStyle.Fill;
            this.page_order.Name = "page_order";
            this.page_order.Text = CommonWords.OrderInfo;
            this.page_property.Text = "属性";
            this.page_order.Controls.Add(this.orderInfoControl1);
            this.pgProperty.Dock = DockStyle.Fill;
            this.page_property.Name = "page_property";
            this.page_property.Controls.Add(this.pgProperty);
            this.gc_annex.Dock = DockStyle.Bottom;
            this.gc_annex.Gallery.Groups.Add(new GalleryItemGroup());
            this.page_property.Controls.Add(this.gc_annex);
            this.xtraTabControl1.Dock = DockStyle.Right;
            this.xtraTabControl1.Width = 320;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.TabPages.AddRange(new XtraTabPage[] { this.page_order, this.page_property });

            this.rightPanel.Dock = DockStyle.Left;
            this.rightPanel.Width = 220;
            this.rightPanel.Name = "rightPanel";
            this.rightPanel.OnProductSeriesSelected += this.rightPanel_OnProductSeriesSelected;

            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Controls.Add(this.tcEditor);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.rightPanel);
            this.Name = "DesignEditorDlg";
            this.Text = CommonWords.Design;
            // Docked before the others, across the top.
            new DevExpress.XtraBars.Bar(this.barManager1, "tools").AddItems(tools);
        }
    }
}
