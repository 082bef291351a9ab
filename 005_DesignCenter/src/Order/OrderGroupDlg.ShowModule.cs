/*
 * Drives the order-group window: ShowModule binds the passed FinanceOrderGroup, sets editability
 * and layout by role and group type, loads basic info and the order list, then wires the customer
 * handler. The Shown handler sets up end-user mode, shows or hides the preview buttons from a
 * server check, and loads formats and customer brands. LoadGroupDetailAsync refreshes CurrentGroup
 * from the server, filtering orders by assignment and by the door (M) and window (C) permissions,
 * then redraws the pending gallery, left container and thumbnails. Gallery clicks show a
 * downloaded image in a popup, and SaveCcOrderIndex posts a CC order list. CurrentGroup and the
 * pria permission list are the state these paths share.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Spreadsheet;
using System.IO;
using System.Net.Http;
using Newtonsoft.Json;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using DevExpress.XtraLayout.Utils;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.MainFrame;
using System.Collections.Generic;
using System.Linq;
using CydeTo.Localization;
using CydeTo.Model;
using System.Drawing;
using CydeTo.Services.CcCenterService;
using CydeTo.Services.CcCenterService.DTO;
using CydeTo.Extensions;
using System.Threading.Tasks;
namespace DesignCenter.Order
{
    public partial class OrderGroupDlg : MdiBaseModule
    {
        async public override void ShowModule(bool firstShow, object data)
        {
            base.ShowModule(firstShow, data);
            InitDlg();
            // A null CurrentGroup means no group was passed in; the customer then stays editable,
            // as it does for admins and for users holding the named permission in pria.
            CurrentGroup = data as FinanceOrderGroup;
            //是经销商且没有修改【经销商】权限   设置只读
            if (CurrentGroup == null || Program.CurrentUserEntity.IsAdmin || pria.Any(pr => pr.Name == "cc合同管理--->修改经销商"))
            {
                slueCustomer.ReadOnly = false;
            }
            else
            {
                slueCustomer.ReadOnly = true;
            }

            //100连单
            if (CurrentGroup != null && CurrentGroup.order_type == FinanceOrderGroupType.连单100)
            {
                splitContainerControl2.SplitterPosition = 0; //将panel1设置为0
                splitContainerControl2.IsSplitterFixed = true; //设置分割线不可拖动
                // Batch ordering and its print button are hidden only for this group type; other
                // types keep whatever visibility they already had.
                bbiBatchOrder.Visibility = BarItemVisibility.Never;
                bbiPrint.Visibility = BarItemVisibility.Never; //批量100的打印
            }
            SetWindowByRole();

            LoadBasicInfo();

            // LoadOrderList is awaited, so the customer handler below is attached only after the
            // list has loaded.
            await LoadOrderList(); //加载视图
            if (!Program.CurrentUserEntity.Parameters.cc_useEndUserSelect)
            {
                // Removing before adding keeps a single subscription when ShowModule runs again on
                // the same dialog.
                slueCustomer.EditValueChanged -= slueCustomer_EditValueChanged;
                slueCustomer.EditValueChanged += slueCustomer_EditValueChanged;
            }
        }

        async private void OrderGroupDlg_Shown(object sender, EventArgs eventArgs)
        {
            if (Program.CurrentUserEntity.Parameters.cc_useEndUserSelect)
            {
                //是否启用了终端客户选择
                //启用  藏门店选择  显示终端客户下拉

                layoutControlItem11.Visibility = LayoutVisibility.Never;
                lci_EndUserInput.Visibility = LayoutVisibility.Never;
                // In end-user mode the normal customer handler is swapped for one that reloads the
                // end-user list. ShowModule does not attach the normal handler in this mode.
                slueCustomer.EditValueChanged -= slueCustomer_EditValueChanged;
                slueCustomer.EditValueChanged += slueCustomer_EditValueChanged_UseEndUser;
                sule_EndUser.EditValueChanged += sule_EndUser_EditValueChanged;
                teBuyerPhone.Enabled = false;
                teProductAddr.Enabled = false;
            }
            else
            {
                lci_EndUserSelector.Visibility = LayoutVisibility.Never;
            }


            // A Type of 0 from the center function check shows both the preview and the
            // confirmation buttons; any other value hides both.
            var type = await CydeTo.Services.CcCenterService.CcCenterService.GetGetCheckFunctionOutput(CenterFunctionKey.center_window_ccorder, false);

            bbiwhatPreview.Visibility = type.Type == 0 ? BarItemVisibility.Always : BarItemVisibility.Never;
            bbiwechatConfirm.Visibility = type.Type == 0 ? BarItemVisibility.Always : BarItemVisibility.Never;

            await LoadGroupFormat();//orderGallery必须再orderlist后面加载才能拿到option
            await LoadCustomerPinPai();

        }
        /// <summary>
        /// 选择终端客户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void sule_EndUser_EditValueChanged(object sender, EventArgs eventArgs)
        {
            // Copies the chosen end user's display text into the label of the hidden input item.
            lci_EndUserInput.Text = sule_EndUser.Text;
        }
        private void slueCustomer_EditValueChanged_UseEndUser(object sender, EventArgs eventArgs)
        {
            // A cleared selection, or a row that is not CustomerData, leaves the end-user list as
            // it was.
            var customer = slueCustomer.GetSelectedDataRow() as CustomerData;
            if (customer != null)
                cclu_EndUser.LoadAll(customer.Id);
        }

        async private void PvDesignTypeName_ClickImageEvent(object sender, DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs e)
        {
            if (pictureEdit1 != null && pictureEdit1.Image != null)
            {
                pictureEdit1.Image.Dispose();//之前是因为这一步所以内存泄露了
            }
            if (e.Item != null)
            {
                string url = e.Item.Tag as string;
                // A tag of "add" opens no preview.
                if (url != "add")
                {
                    // The cache path keeps only the file name, so a url ending in /a/b/x.png maps
                    // to order_thumb/x.png.
                    string thumb_url = $"order_thumb/{Path.GetFileName(url)}";
                    var image = e.Item.Image;
                    // If the download throws, the error is ignored and the gallery item's own
                    // image is shown instead.
                    try
                    {
                        image = await MyHttpClient.GetAsyncImage(url, thumb_url);
                    }
                    catch
                    {
                    }
                    pictureEdit1.Image = new Bitmap(image); //里面用了using  会被销毁  这里new一个Bitmap就不会出现异常

                    // The popup sits to the right of lciOriginal and fills the remaining width;
                    // with Width 1200, lciOriginal.Width 300 and a menu height of 40, it is 820
                    // wide, and its top is twice the menu height before PointToClient converts the
                    // point.
                    popupContainerControl1.Location = PointToClient(new Point(lciOriginal.Width + 2 * lcg_order_menu.Height, lcg_order_menu.Height * 2));
                    popupContainerControl1.Size = new Size(Width - lciOriginal.Width - 2 * lcg_order_menu.Height, lc_order.Height + lc_pending.Height);
                    popupContainerControl1.Show();
                }
            }
        }

        /// <summary>
        /// 公共方法部分
        /// </summary>
        async private Task LoadGroupDetailAsync()
        {
            // Only an existing group with a non-negative id is fetched; otherwise nothing happens
            // and no wait indicator is shown.
            if (CurrentGroup != null && CurrentGroup.id >= 0)
            {
                WaitHelper.StartWaiting(this);

                try
                {
                    using (var http = CydeTo.MyHttpClient.GetHttpClient())
                    {
                        var url = "api/Orders/GetFogInfoById/" + CurrentGroup.id;
                        var response = await http.GetAsync(url);
                        response.EnsureSuccessStatusCode(); // Throw if not a success code.
                        var group = await response.Content.ReadAsAsync<CydeTo.DataTools.FinanceOrderGroup>();


                        // Proxy factories with order assignment enabled keep only orders whose
                        // assign_to equals the user's role, and this runs before the permission
                        // filter below.
                        if (Program.CurrentUserEntity.Parameters.cc_enableAssignOrder && Program.CurrentUserEntity.IsProxyFactory && group.Orders != null)
                        {
                            //如果开启分单功能且是代加工厂 则只显示分配订单
                            group.Orders = group.Orders.Where(x => x.assign_to == Program.CurrentUserEntity.User.role).ToList();
                        }

                        // showOrderType is built from two permissions, M for doors and C for
                        // windows. With both, the result is exactly "M,C", the same as for admins,
                        // so the lists are kept unfiltered. With only the window permission it is
                        // "C", and with neither it is empty.
                        string showOrderType = Program.CurrentUserEntity.IsAdmin ? "M,C"/*显示门和窗的*/ : (pria.Any(p => p.Name == "订单模块--->查看门的订单") ? "M" : "") + (pria.Any(p => p.Name == "订单模块--->查看窗的订单") ? pria.Any(p => p.Name == "订单模块--->查看门的订单") ? ",C" : "C" : "");
                        // When group.Orders is null, the filtered list stays null as well, and the
                        // null check below guards the area line.
                        CurrentGroup.Orders = showOrderType == "M,C" ? group.Orders : group.Orders?.Where(o => Getsids(showOrderType).Contains(o.script_id)).ToList();
                        // CC orders without a script_id are always kept; only those that have one
                        // are matched against Getsids.
                        CurrentGroup.CCOrders = showOrderType == "M,C" ? group.CCOrders : group.CCOrders?.Where(o => o.script_id.HasValue ? Getsids(showOrderType).Contains(o.script_id ?? -1) : true).ToList();

                        //原图数据
                        CurrentGroup.OriginalImages = group.OriginalImages;
                        // The area total repeats the same filter on group.Orders, so it sums the
                        // same orders that CurrentGroup.Orders holds.
                        if (group.Orders != null)
                            bsiGroupArea.Caption = $"总面积：{(showOrderType == "M,C" ? group.Orders : group.Orders.Where(o => Getsids(showOrderType).Contains(o.script_id)).ToList()).Sum(o => o.area)}m²";
                        _showPendingOrderGallery(null); //显示调整中的订单模块
                        InitLeftContainer();
                        // The wait indicator stops before the thumbnails load, so they load
                        // without it. A failure there still lands in the catch, which stops the
                        // indicator again and reports a load error.
                        WaitHelper.StopWaiting();

                        await LoadOrderGroupThumbAsync(CurrentGroup);
                    }
                }
                catch (Exception)
                {
                    WaitHelper.StopWaiting();
                    // Any failure, including a non-success status from EnsureSuccessStatusCode,
                    // ends here with one generic load message.
                    XtraMessageBox.Show(string.Format(MessageInfo.LoadErrorMsg, CommonWords.Order), Program.Vendor);
                }
            }
        }


        /// <summary>
        /// Posts the whole list in one request. Because the method is async void, the caller cannot
        /// await it, and failures surface only as a message box.
        /// </summary>
        async private void SaveCcOrderIndex(List<CCOrderData> corders)
        {

            try
            {
                WaitHelper.StartWaiting(this);

                using (var http = MyHttpClient.GetHttpClient())
                {
                    var response = await http.PostAsJsonAsync("api/CCOrder/PostCcOrderIndex", corders);
                    // A non-success response throws here. ApiException and the other
                    // exception types are caught below, and the wait indicator is stopped.
                    response.ReadAsAsyncWithEnsureSuccessStatusCode();
                    WaitHelper.StopWaiting();
                }
            }
            catch (ApiException exp)
            {
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(exp.Message);
            }
            catch (Exception exp)
            {
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(exp.Message);
            }
        }
    }
}
