/*
 * Edits a pending-order project: it picks the project's dealer, shows its pending orders and
 * original images in two galleries, and saves the dealer back. ShowModule loads the dealer list
 * first. When given a FinanceOrderGroup, it then fetches that contract fresh by id and fills both
 * galleries. SaveFog PUTs or POSTs the group and swaps in the server's reply as CurrentGroup. Both
 * galleries rely on the single group that Gallery() creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Localization;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

namespace DesignCenter.Order
{
    /// <summary>
    /// A pending-order project: a contract's dealer, its pending orders and original images; opened
    /// with the contract, or with none for a new one.
    /// </summary>
    public partial class CCOrderProjectMgmDlg
    {
        private const string tempImagePrefix = "temp_";
        /// <summary>
        /// Holds one entry per original image of the loaded contract and is rebuilt together with
        /// the image gallery in ShowModule.
        /// </summary>
        private readonly List<ImageModel> imageList = new List<ImageModel>();
        private readonly SearchLookUpEdit slueCustomer = new SearchLookUpEdit { Dock = DockStyle.Top };
        private readonly GalleryControl gallery_pending = Gallery();
        private readonly GalleryControl galleryOriginalImage = Gallery();
        private readonly DevExpress.Utils.ToolTipController toolTipController1 = new DevExpress.Utils.ToolTipController();

        public CCOrderProjectMgmDlg()
        {
            slueCustomer.Properties.DisplayMember = "name";
            slueCustomer.Properties.ValueMember = "id";
            var split = new SplitContainer { Dock = DockStyle.Fill };
            split.Panel1.Controls.Add(galleryOriginalImage);
            split.Panel2.Controls.Add(gallery_pending);
            var tools = new ToolStrip { Dock = DockStyle.Top };
            tools.Items.Add("新建意向单", null, navBtnPending_Click);
            tools.Items.Add("删除意向单", null, deleteToolStripMenuItem_Click);
            tools.Items.Add("删除原单", null, deleteToolStripMenuItemOiginalImage_Click);
            tools.Items.Add("优化", null, svgButtonAnalysis_Click);
            // Controls are added fill-first: WinForms docks the last-added control first, so the
            // tool strip sits on top, the dealer lookup goes under it, and the split fills the
            // rest.
            Controls.Add(split);
            Controls.Add(slueCustomer);
            Controls.Add(tools);
            ClientSize = new System.Drawing.Size(900, 600);
            Text = "意向单项目";
        }

        public FinanceOrderGroup CurrentGroup { get; private set; }

        public override async void ShowModule(bool firstShow, object data)
        {
            base.ShowModule(firstShow, data);
            // The dealer list is bound before EditValue is set below, so the lookup has rows to
            // match customer_id against.
            await new OrderFormBasicHelper().LoadData(false);
            slueCustomer.Properties.DataSource = OrderFormBasicHelper.OrderFormBasicItemDatas?.CustomersForOrder;
            // When opened without a contract (null or another type), only the dealer list is
            // filled and CurrentGroup stays as it was.
            if (!(data is FinanceOrderGroup group))
                return;
            try
            {
                // The passed group only supplies its id; everything shown comes from this fresh
                // server copy.
                CurrentGroup = await MyHttpClient.GetAsyncData2<FinanceOrderGroup>("api/Orders/GetFogInfoById/" + group.id);
                slueCustomer.EditValue = CurrentGroup.customer_id;
                // The pending gallery is emptied and refilled. A null CCOrders is replaced by an
                // empty list on the group itself, so later code can add to it.
                gallery_pending.Gallery.Groups[0].Items.Clear();
                (CurrentGroup.CCOrders ?? (CurrentGroup.CCOrders = new List<CCOrderData>())).ForEach(AddPending);
                galleryOriginalImage.Gallery.Groups[0].Items.Clear();
                imageList.Clear();
                foreach (var image in CurrentGroup.OriginalImages ?? new List<CCOriginalImage>())
                {
                    imageList.Add(new ImageModel { ImageName = image.image_url });
                    galleryOriginalImage.Gallery.Groups[0].Items.Add(new GalleryItem(null, System.IO.Path.GetFileName(image.image_url), "") { Tag = image.image_url });
                }
            }
            catch (Exception)
            {
                // Any failure while fetching or filling shows a load error; items added before the
                // failure stay in the galleries.
                XtraMessageBox.Show(string.Format(MessageInfo.LoadErrorMsg, CommonWords.Order), CydeTo.Program.Vendor);
            }
        }

        private void AddPending(CCOrderData order)
        {
            // The caption falls back to order_code when product_name is null, and Tag keeps the
            // order itself for later lookup.
            gallery_pending.Gallery.Groups[0].Items.Add(new GalleryItem(null, order.product_name ?? order.order_code, order.order_code) { Tag = order });
        }

        /// <summary>
        /// Saves the project's dealer (a new project is created); false when nothing was saved.
        /// </summary>
        private async Task<bool> SaveFog()
        {
            var group = CurrentGroup ?? new FinanceOrderGroup { Orders = new List<OrderData>(), CCOrders = new List<CCOrderData>() };
            // Null when no dealer is chosen; the group is still sent.
            group.customer_id = slueCustomer.EditValue as int?;
            try
            {
                // An id above 0 means the group exists and is updated with PUT; otherwise it is
                // POSTed as new.
                var saved = group.id > 0
                    ? await MyHttpClient.PutAsJsonAsync<FinanceOrderGroup>(string.Format("api/FinanceOrderGroup/Putfinance_order_group/{0}", group.id), group)
                    : await MyHttpClient.PostAsJsonAsync<FinanceOrderGroup>("api/FinanceOrderGroup/Postfinance_order_group", group, true);
                // The project is the server's, with the orders and images the screen holds.
                saved.Orders = group.Orders;
                saved.CCOrders = group.CCOrders;
                saved.OriginalImages = group.OriginalImages;
                CurrentGroup = saved;
                return true;
            }
            catch (Exception)
            {
                XtraMessageBox.Show(MessageInfo.SaveInfoError, CydeTo.Program.Vendor);
                return false;
            }
        }

        private static GalleryControl Gallery()
        {
            var gallery = new GalleryControl { Dock = DockStyle.Fill };
            gallery.Gallery.ShowItemText = true;
            // Code elsewhere indexes Groups[0], so each gallery gets exactly one group here.
            gallery.Gallery.Groups.Add(new GalleryItemGroup());
            return gallery;
        }

        /// <summary>
        /// An original image of the project by its address.
        /// </summary>
        private class ImageModel
        {
            public string ImageName { get; set; }
        }
    }
}
