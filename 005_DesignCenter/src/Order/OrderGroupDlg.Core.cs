/*
 * Runs the contract dialog: it loads basic data and fields, keeps the formal-order, pending-order
 * and original-image galleries in step with CurrentGroup, and saves the contract head.
 * CurrentGroup is null for a new contract until SaveFog stores the server's reply in it. Most
 * gallery methods read CurrentGroup and need it set. The order galleries are rebuilt from
 * CurrentGroup's lists, with images loaded after the items appear, and checked items are read back
 * through their Tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Localization;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace DesignCenter.Order
{
    /// <summary>
    /// A contract (finance order group): its customer and buyer, its fields, its pending and formal
    /// orders and its original images; opened with the contract, or with none for a new one.
    /// </summary>
    public partial class OrderGroupDlg
    {
        private const string tempImagePrefix = "temp_";
        private FinanceOrderGroup _currentGroup;
        /// <summary>
        /// Filled by InitDlg from the user's privileges; it is an empty list when the user has
        /// none.
        /// </summary>
        private List<Privilege_ActionData> pria = new List<Privilege_ActionData>();
        private readonly List<ImageModel> imageList = new List<ImageModel>();
        /// <summary>
        /// Replaced as a whole by each ComputeSignature call.
        /// </summary>
        private Dictionary<string, string> _parameters = new Dictionary<string, string>();

        public OrderGroupDlg()
        {
            InitializeComponent();
        }

        public FinanceOrderGroup CurrentGroup
        {
            get { return _currentGroup; }
            set { _currentGroup = value; }
        }

        /// <summary>
        /// The order the format fields speak of: the first one checked among the orders.
        /// </summary>
        private OrderData CurrentOrder => GetSelectedOrder().FirstOrDefault();

        /// <summary>
        /// 0 when the user has no company.
        /// </summary>
        private int UserOrgId => CydeTo.Program.CurrentUserEntity.Company?.id ?? 0;

        private EndUserLookUpEdit cclu_EndUser => sule_EndUser;

        private void InitDlg()
        {
            pria = CydeTo.Program.CurrentUserEntity.PrivilegeActionList ?? new List<Privilege_ActionData>();
        }

        /// <summary>
        /// A dealer's account neither reviews, locks nor batches orders.
        /// </summary>
        private void SetWindowByRole()
        {
            // Other accounts keep these buttons as they are.
            if (!CydeTo.Program.CurrentUserEntity.IsAgent)
                return;
            bbiBatchOrder.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            bbiLock.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            bbiUnlock.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        private async void LoadBasicInfo()
        {
            await new OrderFormBasicHelper().LoadData(false);
            // Customer data is bound before the contract check, so a new contract still gets its
            // dealer list.
            BindCustomerData();
            if (CurrentGroup == null)
                return;
            teBuyer.Text = CurrentGroup.buyer;
            teBuyerPhone.Text = CurrentGroup.buyer_phone;
            teBuyerAddress.Text = CurrentGroup.buyer_address;
            teProductAddr.Text = CurrentGroup.project_addr;
            teFOGcode.Text = CurrentGroup.GroupCode;
            // The date editor is set only when the contract has a handle time; otherwise it keeps
            // its own value.
            if (CurrentGroup.HandleTime.HasValue)
                deHandleTime.DateTime = CurrentGroup.HandleTime.Value;
        }

        /// <summary>
        /// These members only forward to other methods under a second name.
        /// </summary>
        private Task LoadOrderList() => LoadGroupDetailAsync();

        private Task LoadGroupFormat() => LoadOrderFormatLayout();

        private Task LoadCustomerPinPai() => LoadCustomerBrands();

        private Task<LayoutControlItem> SetLayoutControl(OrderFormatData rule) => CreateLayoutControlItem(rule);

        private Task LoadOrderGroupThumbAsync(FinanceOrderGroup group) => LoadOrderGroup(group);

        private Task FillOutitemList(List<OrderData> orders) => FillOrders(orders);

        /// <summary>
        /// Whether an order counts as pending is decided by HasSizeWithoutProfileSolution.
        /// </summary>
        private bool IsPendOrder(OrderData o) => HasSizeWithoutProfileSolution(o);

        private void ImportDesign(DesignData design) => OpenDesignEditorForNewOrder(design);

        private void LoadOrderDataForDetail(OrderData order, GalleryItem item) => OnShowOrderInfo(order, item);

        private void OperationCallback(int index, OrderData order) => UpdateAndAddImageCurrentFog(order);

        private void AddOrder(OrderData order) => UpdateAndAddImageCurrentFog(order);

        /// <summary>
        /// False when CCOrder is null, since a lifted comparison null &gt; 0 is false.
        /// </summary>
        private bool IfOrderSetProfileSolution(OrderData o) => o.CCOrder?.profile_solution_id > 0;

        /// <summary>
        /// The ids of the scripts of the kinds given ("M" doors, "C" windows): a script whose group
        /// is named for doors is a door's.
        /// </summary>
        private List<int> Getsids(string type)
        {
            // type is a comma list of "M" and "C". A script counts as "M" when its group is found
            // and the group name contains 门; otherwise it counts as "C", including scripts whose
            // group is not found. A script is kept when that letter is in the list. With "M,C"
            // every script id is returned; with "C" only the non-door ones are.
            var groups = DataLoaderFactory.Instance.GetLoader<ScriptGroupData>().Items ?? new List<ScriptGroupData>();
            return (DataLoaderFactory.Instance.GetLoader<ScriptData>().Items ?? new List<ScriptData>())
                .Where(s => type.Split(',').Contains(groups.Any(g => g.id == s.group_id && g.name.Contains("门")) ? "M" : "C")).Select(s => s.id).ToList();
        }

        private List<OrderData> GetSelectedOrder()
        {
            // Items whose Tag is not an OrderData are skipped; the result follows the gallery's
            // order.
            return gallery_order.Gallery.GetCheckedItems().Select(i => i.Tag).OfType<OrderData>().ToList();
        }

        private List<CCOrderData> GetSelectedCCOrder()
        {
            return gallery_pending.Gallery.GetCheckedItems().Select(i => i.Tag).OfType<CCOrderData>().ToList();
        }

        private void _showPendingOrderGallery(CCOrderData selected)
        {
            // CurrentGroup must be set; the gallery is rebuilt from its CCOrders, or left empty
            // when that is null.
            gallery_pending.Gallery.Groups[0].Items.Clear();
            (CurrentGroup.CCOrders ?? new List<CCOrderData>()).ForEach(AddPending);
        }

        private void InitLeftContainer()
        {
            // Rebuilt from CurrentGroup.Orders with no starting image; AddGallery loads each
            // thumbnail.
            gallery_order.Gallery.Groups[0].Items.Clear();
            (CurrentGroup.Orders ?? new List<OrderData>()).ForEach(o => AddGallery(o, null));
        }

        /// <summary>
        /// Because this is async void, the item shows at once in list order and gets its image when
        /// LoadCCImageAsync finishes, without the caller waiting.
        /// </summary>
        private async void AddPending(CCOrderData order)
        {
            var item = new GalleryItem(null, order.product_name ?? order.order_code, order.order_code) { Tag = order };
            gallery_pending.Gallery.Groups[0].Items.Add(item);
            item.Image = await LoadCCImageAsync(order);
        }

        private async void AddGallery(OrderData order, Image image)
        {
            var item = new GalleryItem(image, order.name ?? order.order_code, order.order_code) { Tag = order };
            // A locked order (lock_order 1) gets a second caption line.
            if (order.lock_order == 1)
                item.Caption += Environment.NewLine + "已锁定";
            gallery_order.Gallery.Groups[0].Items.Add(item);
            // The loaded thumbnail replaces the given image; when it comes back null, the given
            // image stays.
            item.Image = await LoadOrderThumbAsync(order) ?? image;
        }

        /// <summary>
        /// Adds an original image: first in the gallery, or after the others.
        /// </summary>
        private void AddGalleryOriginalImage(string url, Image image, string attribute, bool first = true)
        {
            var item = new GalleryItem(image, System.IO.Path.GetFileName(url), attribute) { Tag = url };
            // When first is true, the image goes to the front of the gallery, before those already
            // there.
            if (first)
                galleryOriginalImage.Gallery.Groups[0].Items.Insert(0, item);
            else
                galleryOriginalImage.Gallery.Groups[0].Items.Add(item);
        }

        /// <summary>
        /// An order saved into this contract joins its orders.
        /// </summary>
        private void UpdateAndAddImageCurrentFog(OrderData order)
        {
            if (CurrentGroup.Orders == null)
                CurrentGroup.Orders = new List<OrderData>();
            // Removing by id first means a re-saved order replaces its old entry: with orders 3
            // and 5, saving 3 gives 5, 3.
            CurrentGroup.Orders.RemoveAll(o => o.id == order.id);
            CurrentGroup.Orders.Add(order);
            // The whole order gallery is rebuilt, so earlier check marks are cleared.
            InitLeftContainer();
        }

        /// <summary>
        /// The contract is finance-approved once all its orders are.
        /// </summary>
        private void UpdateFinanceStatus(List<OrderData> orders, string status)
        {
            // Each order must either already have the status or be among those just changed. For
            // example, with orders 1, 2 and 3 where 1 already has the status, passing 2 and 3 sets
            // it, but passing only 2 does not. An empty Orders list also sets it.
            if (CurrentGroup?.Orders != null && CurrentGroup.Orders.All(o => o.status == status || orders.Any(s => s.id == o.id)))
                CurrentGroup.order_status = status;
        }

        /// <summary>
        /// The contract's confirmation request, signed with its id and the time.
        /// </summary>
        private void ComputeSignature()
        {
            _parameters = new Dictionary<string, string>
            {
                ["fog_id"] = CurrentGroup.id.ToString(),
                ["timestamp"] = DateTime.Now.ToString("yyyyMMddHHmmss"),
            };
            using (var md5 = MD5.Create())
            {
                // Keys are sorted and joined, e.g. "fog_id=12&timestamp=" followed by the 14-digit
                // local time; sign is added after hashing, so it is not part of the signed text.
                var text = string.Join("&", _parameters.OrderBy(p => p.Key).Select(p => p.Key + "=" + p.Value));
                // The MD5 of the UTF-8 text, written as 32 lowercase hex digits.
                _parameters["sign"] = string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
            }
        }

        private void Properties_Popup(object sender, EventArgs e)
        {
            var editor = (SearchLookUpEdit)sender;
            // When the popup opens, the typed text is copied into EditValue; sender must be a
            // SearchLookUpEdit, or the cast throws.
            editor.EditValue = editor.Text;
        }

        private void Text_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, '.', and control keys such as Backspace pass; any other key press is
            // dropped.
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.';
        }

        private void slueCustomer_EditValueChanged(object sender, EventArgs e)
        {
            var customer = slueCustomer.GetSelectedDataRow() as CustomerData;
            // Only an existing contract takes the chosen customer here; a new one gets the
            // dealer's id in SaveFog.
            if (customer != null && CurrentGroup != null)
                CurrentGroup.Customer = customer;
        }

        /// <summary>
        /// Saves the contract's head and fields (a new one is created); false when nothing was saved.
        /// </summary>
        private async Task<bool> SaveFog(bool showMessage)
        {
            // Without a chosen dealer, a hint is shown next to the lookup and nothing is saved.
            if (!(slueCustomer.EditValue is int customerId))
            {
                toolTipController1.ShowHint("请先选择经销商", CydeTo.Program.Vendor, slueCustomer, DevExpress.Utils.ToolTipLocation.RightTop);
                return false;
            }
            // A new contract starts with empty order lists, so they can be carried over after
            // saving.
            var group = CurrentGroup ?? new FinanceOrderGroup { Orders = new List<OrderData>(), CCOrders = new List<CCOrderData>() };
            group.customer_id = customerId;
            group.buyer = teBuyer.Text;
            group.buyer_phone = teBuyerPhone.Text;
            group.buyer_address = teBuyerAddress.Text;
            group.project_addr = teProductAddr.Text;
            // An empty date editor saves no handle time.
            group.HandleTime = deHandleTime.EditValue == null ? (DateTime?)null : deHandleTime.DateTime;
            // Every layout item tagged with an OrderFormatData becomes one field. Its label is
            // used as both key and label, and its control's text as the value.
            group.FogFormaDatas = layoutControlGroup6.Items.OfType<LayoutControlItem>().Where(i => i.Tag is OrderFormatData)
                .Select(i => new OrderAttrData { key = ((OrderFormatData)i.Tag).label, label = ((OrderFormatData)i.Tag).label, value = i.Control.Text }).ToList();
            try
            {
                // An id above 0 updates with PUT; otherwise the contract is POSTed as new.
                var saved = group.id > 0
                    ? await MyHttpClient.PutAsJsonAsync<FinanceOrderGroup>(string.Format("api/FinanceOrderGroup/Putfinance_order_group/{0}", group.id), group)
                    : await MyHttpClient.PostAsJsonAsync<FinanceOrderGroup>("api/FinanceOrderGroup/Postfinance_order_group", group, true);
                // The contract is the server's, with the orders and images the screen holds.
                saved.Orders = group.Orders;
                saved.CCOrders = group.CCOrders;
                saved.OriginalImages = group.OriginalImages;
                CurrentGroup = saved;
                // The code box shows the saved contract's GroupCode.
                teFOGcode.Text = saved.GroupCode;
                if (showMessage)
                    XWidgets.XAlertControl.Alert(this, MessageInfo.SaveSuccess);
                return true;
            }
            catch (Exception)
            {
                XtraMessageBox.Show(MessageInfo.SaveInfoError, CydeTo.Program.Vendor);
                return false;
            }
        }

        /// <summary>
        /// The end users of a dealer to choose the buyer from.
        /// </summary>
        private class EndUserLookUpEdit : SearchLookUpEdit
        {
            public async void LoadAll(int customerId)
            {
                // Because this is async void, the caller does not wait, and the list is replaced
                // when the reply for that dealer arrives.
                Properties.DataSource = await MyHttpClient.GetAsyncResponseRawData<List<CCCustomerEndUser>>("api/enduser/list/by/" + customerId, null);
            }
        }

        /// <summary>
        /// An original image of the contract with its address.
        /// </summary>
        private class ImageModel
        {
            public Image Image { get; set; }
            public string Url { get; set; }
        }
    }
}
