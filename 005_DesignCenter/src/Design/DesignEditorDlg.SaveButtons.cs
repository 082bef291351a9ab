/*
 * Runs the editor's save commands. bbiSave_ItemClick checks the lock flag, an empty canvas and
 * confirmation state, and outside Design mode it also checks order attributes. It then either
 * awaits SaveDesign and closes, or hands off to SelfCheckOnSavingOrderDlg with pass and cancel
 * callbacks. bbiSaveOrder_ItemClick checks customer and product, validates the order, asks the
 * server whether cc_code already exists, then saves. bbiSave is disabled while awaited work runs
 * and re-enabled on each exit of bbiSaveOrder_ItemClick. CompileCost totals item money into
 * OrderInfoData.cost.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;

using Canvas;
using Canvas.Extension;
using Canvas.MyDrawTools;
using Canvas.UiTools;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Localization;
using CydeTo.MainFrame;
using CydeTo.Time;
using CydeTo.UiTools;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;

using XWidgets;

namespace DesignCenter.Design
{
    public partial class DesignEditorDlg : MdiBaseModule, ICanvasOwner
    {

        //=================================================================================
        private async void bbiSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // An order whose lock_order is 1 cannot be saved; the dialog offers OK and Cancel, but
            // both lead to the return.
            if (this._currentOrder != null && this._currentOrder.lock_order == 1)
            {
                XtraMessageBox.Show("该订单已被锁定，无法更改！请解锁后再进行更改。", Program.Vendor, MessageBoxButtons.OKCancel);
                return;
            }
			
            // An empty canvas only triggers a warning, and saving goes on if the user answers OK.
            if (this.m_canvas.GetDrawObjects<IDrawObject>().Count == 0)
            {
                if (XtraMessageBox.Show("没有任何可以保存的窗型,请问是否继续保存？", Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                {
                    return;
                }
            }
			
            // Confirmed orders block saving unless cc_vipCustomer is 4; a null _currentOrder skips
            // this check.
            if (Program.CurrentUserEntity.Parameters.cc_vipCustomer != 4 && this._currentOrder != null && this._currentOrder.IsConfirmed)
            {
                XtraMessageBox.Show(MessageInfo.OrdersCannotBeAltered, Program.Vendor, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
			
            bool hasError;
            // Only the first matching branch below decides hasError, so the order of the checks
            // matters.
            if (this.EditorMode != EditorMode.Design)
            {
                hasError = true;
                // Frame info is committed again before the frame checks below read it.
                this.ReCommitFrameInfo();
                // With any frame whose MobanId is positive, only frame sizes are checked: a frame
                // with profiles and FrameWidth 0 fails, while one with no profiles passes at any
                // size.
                if (this.m_canvas.WindowFrames.Count > 0 && this.m_canvas.WindowFrames.Any(c => c.MobanId > 0))
                {
                    hasError = this.m_canvas.WindowFrames.Any(c => c.Profiles.Count > 0 && (c.FrameWidth <= 0 || c.FrameHeight <= 0));
                }
                else if (this.OrderInfoData.orderAttrs.Any(c => c.locked && string.IsNullOrEmpty(c.value)))
                {
                    // This branch is entered only when a locked attribute has an empty value, and
                    // that same attribute meets this test, so an error is reported; locked values
                    // that convert to 0 also count.
                    hasError = this.OrderInfoData.orderAttrs.Any(c => c.locked && (string.IsNullOrEmpty(c.value) || CydeTo.Utils.Util.ToDouble(c.value, 0) == 0));
                }
                else if (Program.CurrentUserEntity.Parameters.cc_checkOrderFormatOnSaving)
                {
                    // When the parameter is on, only attributes shown on the order node must be
                    // filled in.
                    hasError = this.OrderInfoData.orderAttrs.Where(c => c.ShowOnOrderNode).Any(c => string.IsNullOrEmpty(c.value));
                }
                else
                {
                    hasError = false;
                }

                if (hasError)
                {
                    // Switching to the order tab puts the failing fields in view before the
                    // message appears.
                    this.xtraTabControl1.SelectedTabPage = this.page_order;
                    XtraMessageBox.Show(MessageInfo.OrderValidate, Program.Vendor, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
			
            if (this.EditorMode == EditorMode.Design)
            {
                // Disabling the button stops a second click while the awaited save runs; it is
                // enabled again after either failure or success.
                this.bbiSave.Enabled = false;
                if (!(await SaveDesign()))
                {
                    this.bbiSave.Enabled = true;
                    return;
                }
                XWidgets.XAlertControl.Alert(this, MessageInfo.SaveSuccess, "", XAlertPos.Center);
                this.bbiSave.Enabled = true;
                // The dialog closes only after SaveDesign reports success.
                this.Close();
            }
            else
            {
                this.bbiSave.Enabled = false;
                // An order counts as new when neither _currentOrder nor _ccOrderData has a
                // positive id; for example, a null _currentOrder with a _ccOrderData id of 0 is
                // new.
                bool isNewOrder = (this._currentOrder == null || this._currentOrder.id <= 0) && (this._ccOrderData == null || !(this._ccOrderData.id > 0));
                // Saving goes on through the callbacks, so this handler returns with the button
                // still disabled.
                SelfCheckOnSavingOrderDlg.StartChecking(isNewOrder, this.OrderInfoData.scriptId, new Action(this.OnSelfCheckPassed), new Action(this.OnSelfCheckCancelled));
            }
        }
		
        //=================================================================================
        private async void bbiSaveOrder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string tip;
            int orderId;
            string url;
            bool exists;

            tip = this.m_canvas.GetTipForStandardLeaf();
            // A non-empty tip from the canvas lets the user cancel; an empty tip goes straight on.
            if (!string.IsNullOrEmpty(tip) && XtraMessageBox.Show(string.Format("{0},确认继续保存吗？", tip), Program.Vendor, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                this.bbiSave.Enabled = true;
                return;
            }

            // Pending orders need only a customer and a product, then go to SavePendingOrder and
            // skip the validation and code check below.
            if (EditorMode == EditorMode.PendingOrder)
            {
                if (this.orderInfoControl1.DataSource.customerId <= 0)
                {
                    xtraTabControl1.SelectedTabPage = page_order;
                    this.orderInfoControl1.ShowCustomerHint();
                    this.bbiSave.Enabled = true;
                    return;
                }
				
                if (this.orderInfoControl1.DataSource.scriptId <= 0)
                {
                    xtraTabControl1.SelectedTabPage = page_order;
                    this.orderInfoControl1.ShowProductHint();
                    this.bbiSave.Enabled = true;
                    return;
                }
				
                this.bbiSave.Enabled = false;
                await SavePendingOrder();
                this.bbiSave.Enabled = true;
                return;
            }
			
            if (this.orderInfoControl1.DataSource.customerId <= 0)
            {
                xtraTabControl1.SelectedTabPage = page_order;
                this.orderInfoControl1.ShowCustomerHint();
                this.bbiSave.Enabled = true;
                return;
            }
			
            if (this.orderInfoControl1.DataSource.scriptId <= 0)
            {
                xtraTabControl1.SelectedTabPage = page_order;
                this.orderInfoControl1.ShowProductHint();
                this.bbiSave.Enabled = true;
                return;
            }
			
            // Frame info is committed again before ValidateOrder runs, so validation sees the same
            // data the later save uses.
            ReCommitFrameInfo();
            bool isValid = await ValidateOrder(this.orderValidationLogs);
            if (!isValid)
            {
                this.bbiSave.Enabled = true;
                return;
            }
            // When automatic profile matching is on, the selected series is applied again, with
            // false as the second argument, before the server check.
            if (Program.CurrentUserEntity.Parameters.cc_autoMatchProfile)
            {
                rightPanel_OnProductSeriesSelected(this.SelectedSeriesData, false);
            }
            try
            {
                // -1 stands for an order with no positive id yet.
                orderId = (this._currentOrder != null && this._currentOrder.id > 0) ? this._currentOrder.id : -1;
                // cc_code is URL-encoded because it is entered text placed in a query string.
                url = string.Format("api/OrderGroup/CheckCCCode?ccCode={0}&financeId={1}&orderId={2}", HttpUtility.UrlEncode(this.OrderInfoData.cc_code), this.OrderInfoData.financeGroupId, orderId);
                exists = await MyHttpClient.PostAsJsonAsync<bool>(url, null, true);
                // When cc_vipCustomer is 8, an existing code blocks saving; otherwise the user may
                // confirm and save anyway.
                if (Program.CurrentUserEntity.Parameters.cc_vipCustomer == 8)
                {
                    if (exists)
                    {
                        XtraMessageBox.Show("测到窗号在合同中已存在，无法保存", Program.Vendor, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.bbiSave.Enabled = true;
                        return;
                    }
                    await SaveOrder();
                    this.bbiSave.Enabled = true;
                }
                else if (exists && XtraMessageBox.Show("测到窗号在合同中已存在，是否继续保存?", Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                {
                    this.bbiSave.Enabled = true;
                    return;
                }
                else
                {
                    await SaveOrder();
                    this.bbiSave.Enabled = true;
                }
            }
            catch (Exception)
            {
                // The button is enabled again before the exception is rethrown; because the
                // handler is async void, the rethrow goes to the UI synchronization context.
                this.bbiSave.Enabled = true;
                throw;
            }
            // This is reached only after a save path, so the saved attributes are copied back to
            // OrderAttrs.
            if (this.OrderInfoData != null && this.OrderInfoData.orderAttrs != null)
            {
                this.OrderAttrs = this.OrderInfoData.orderAttrs;
            }
        }

        //=================================================================================
        #region ops

        private async void CheckOrderCompanyInformation(int oid)
        {
            CydeTo.Config.Config vConfig = CydeTo.Config.Config.Instance;
            // The check runs only when ErpUrl is set, but the request itself is built from
            // UrlErpInterface.
            if (!string.IsNullOrEmpty(vConfig.ErpUrl))
            {
                try
                {
                    using (HttpClient client = CydeTo.MyHttpClient.GetHttpClient(""))
                    {
                        // The order id is passed in the oids query parameter, and no response body
                        // is read.
                        HttpResponseMessage response = await client.GetAsync(string.Format("{0}?r=wccApi/finCheck&oids={1}&link=order", vConfig.UrlErpInterface, oid));
                        // A non-success status raises an exception. That exception is reported
                        // to the user below.
                        response.EnsureSuccessStatusCode();
                    }
                }
                catch (Exception e)
                {
                    // Any failure, including a non-success status, is shown to the user; because
                    // the method is async void, callers cannot await it or observe errors.
                    XtraMessageBox.Show(e.Message, Program.Vendor);
                }
            }
        }
        #endregion

		#region frameInfo

		private async Task<List<OutitemCostData>> CompileCost()
		{
			try
			{
				LogWriter.LogWrite("CompileCost start");
				// Cost is reset before the call, so a failed compile leaves it at 0.
				this.OrderInfoData.cost = 0.0;
				List<OutitemCostData> ciList = await this._modelData.CompileCost(this.orderInfoControl1.Customer, this.OrderInfoData.scriptId, this.orderInfoControl1.DataSource.orderAttrs, this.orderInfoControl1.Count, this._outitemBomList, this._outitemGlassList, this._outitemAddonList);
				// The cost is the sum of the money of each item; for example, items of 120.5 and
				// 79.5 give 200.
				this.OrderInfoData.cost = ciList.Sum((OutitemCostData oi) => oi.money);
				LogWriter.LogWrite("CompileCost end");
				return ciList;
			}
			catch (Exception e)
			{
				// On failure an empty list is returned after the message, so callers always get a
				// list.
				XtraMessageBox.Show(e.Message, Program.Vendor);
				return new List<OutitemCostData>();
			}
		}
		#endregion
    }
}
