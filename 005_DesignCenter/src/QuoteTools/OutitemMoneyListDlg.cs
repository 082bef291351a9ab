/*
 * Saves the price lists edited in this dialog in three ways: selling prices behind a
 * discount-permission check, end-user prices, and costs. Each path refuses a locked order first.
 * When the order or quote has a negative id, the path copies the values from CurrentMapper onto
 * that object and raises a callback instead of calling the server. Otherwise it PUTs one of the
 * mapper's lists to an api/OutitemMoney endpoint, then calls Save2OrderObj and sets DialogResult
 * to OK. All three read and write the shared _currentOrder, _currentCcOrderData and CurrentMapper
 * state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CydeTo;
using CydeTo.DataTools;
using System.Net.Http;
using System.Net.Http.Formatting;
using Localization = CydeTo.Localization;

namespace DesignCenter.QuoteTools
{
    /// <summary>
    /// 生成报价时的价格列表
    /// </summary>
    public partial class OutitemMoneyListDlg : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 保存价格列表，不保存订单
        /// </summary>
        private async void SaveCost()
        {
            // The check is given the mapper and a list built from its Moneys; on false nothing is
            // saved and the dialog stays open.
            if (!(await AllowSaveByDiscount(CurrentMapper, CurrentMapper.Moneys.ToList())))
            {
                XtraMessageBox.Show("您无权限修改当前折扣，请通知更高权限人改!", Program.Vendor);
            }
            else
            {
                //修改此订单信息                       
                if (_currentOrder != null)
                {
                    // A locked order stops the save before the unsaved-order branch, so even a
                    // local order cannot be priced; the button chosen in the box is ignored and
                    // the method returns either way.
                    if (_currentOrder.lock_order == 1 && _currentOrder.lock_order != null)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("该订单已被锁定，无法更改！请解锁后再进行更改。", Program.Vendor, System.Windows.Forms.MessageBoxButtons.OKCancel);
                        return;
                    }
                }

                // A negative id marks an order not yet saved on the server; prices are copied onto
                // it locally, the caller is handed it through OnUnsavedOrderPriced, and nothing is
                // sent.
                if (_currentOrder != null && _currentOrder.id < 0)
                {
                    // The mapper's Moneys, MoneysEndUser and Costs values are assigned to the
                    // order together with the sum, discount and note, so the caller sees every
                    // price field from one pass.
                    _currentOrder.outitem_money = CurrentMapper.Moneys;
                    _currentOrder.outitem_money_enduser = CurrentMapper.MoneysEndUser;
                    _currentOrder.outitem_cost = CurrentMapper.Costs;
                    _currentOrder.money_sum = CurrentMapper.money_sum;
                    _currentOrder.discount = CurrentMapper.Discount;
                    _currentOrder.discount_note = CurrentMapper.discount_note;

                    if (_currentOrder.CCOrder != null)
                    {
                        // QuoteType is kept only on a linked quote; an order without CCOrder gets
                        // no quote type here.
                        _currentOrder.CCOrder.quote_type = this.QuoteType;
                    }

                    if (OnUnsavedOrderPriced != null)
                    {
                        this.OnUnsavedOrderPriced(_currentOrder);
                    }

                    // Setting DialogResult on a modal form closes it after this handler returns.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    return;
                }

                // Same local path for an unsaved quote, handed back through OnUnsavedQuotePriced. It
                // is checked after the order, so an unsaved order wins when both are present.
                if (_currentCcOrderData != null && _currentCcOrderData.id < 0)
                {
                    _currentCcOrderData.OutitemMoneys = CurrentMapper.Moneys;
                    _currentCcOrderData.OutitemEndUserMoneys = CurrentMapper.MoneysEndUser;
                    _currentCcOrderData.OutitemCosts = CurrentMapper.Costs;
                    _currentCcOrderData.money_sum = CurrentMapper.money_sum;
                    _currentCcOrderData.discount = CurrentMapper.Discount;
                    _currentCcOrderData.discount_note = CurrentMapper.discount_note;

                    _currentCcOrderData.quote_type = this.QuoteType;

                    if (OnUnsavedQuotePriced != null)
                    {
                        this.OnUnsavedQuotePriced(_currentCcOrderData);
                    }

                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    return;
                }

                try
                {
                    //更新明细&累加计算总价
                    WaitHelper.StartWaiting(this);

                    // The key is derived as follows: stays 0 when nothing is saved; a saved order
                    // gives its id; a saved quote then overrides it with its order_id or, lacking
                    // one, its negated id. For example, a quote with id 12 and no order_id sends
                    // -12, and one with order_id 40 sends 40.
                    int order_id = 0;
                    //如果已生成订单，则保存时根据订单号修改明细，否则根据报价单Id
                    if (_currentOrder != null && _currentOrder.id > 0)
                    {
                        order_id = _currentOrder.id;
                    }
                    if (_currentCcOrderData != null && _currentCcOrderData.id > 0)
                    {
                        int id = _currentCcOrderData.order_id.HasValue ? _currentCcOrderData.order_id.Value : -_currentCcOrderData.id;
                        order_id = id;
                    }
                    using (HttpClient client = MyHttpClient.GetHttpClient(""))
                    {
                        // The discount note is escaped and null becomes empty, so a note such as
                        // "a b" goes out as "a%20b"; area, discount and quoteType are appended
                        // unescaped, and the request body is the Moneys list.
                        HttpResponseMessage httpresult = await client.PutAsJsonAsync("api/OutitemMoney/PutMoneyByOrder/" + order_id + "?area=" + CurrentMapper.area + "&discount=" + CurrentMapper.Discount + "&discount_note=" + Uri.EscapeDataString(CurrentMapper.discount_note ?? "") + "&quoteType=" + QuoteType, CurrentMapper.Moneys);
                        // Any non-success status throws into the catch below, which skips
                        // Save2OrderObj and DialogResult, so the dialog stays open.
                        httpresult.EnsureSuccessStatusCode();
                        // A response body that cannot be read as a list of OutitemMoneyData also
                        // throws and lands in the catch.
                        var tmp_result = await httpresult.Content.ReadAsAsync<List<OutitemMoneyData>>();

                        // Save2OrderObj runs only after the server has accepted the prices.
                        Save2OrderObj();
                    }
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    WaitHelper.StopWaiting();
                }
                catch (Exception)
                {
                    // The wait indicator is stopped on both paths by hand because there is no
                    // finally block.
                    WaitHelper.StopWaiting();
                    XtraMessageBox.Show(string.Format(Localization.MessageInfo.SaveError, Localization.CommonWords.MoneyEndUser), Program.Vendor);
                }
            }
        }

        /// <summary>
        /// 不保存合同，保存非特殊的终端价格
        /// </summary>
        private async void SaveEndUserCost()
        {
            // Unlike SaveCost there is no discount-permission check; only the lock stops this
            // save.
            if (_currentOrder != null)
            {
                if (_currentOrder.lock_order == 1 && _currentOrder.lock_order != null)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("该订单已被锁定，无法更改！请解锁后再进行更改。", Program.Vendor, System.Windows.Forms.MessageBoxButtons.OKCancel);
                    return;
                }
            }

            // Only an unsaved quote has a local path here; an order with a negative id goes on to
            // the server branch below.
            if (_currentCcOrderData != null && _currentCcOrderData.id < 0)
            {
                _currentCcOrderData.OutitemMoneys = CurrentMapper.Moneys;
                _currentCcOrderData.OutitemEndUserMoneys = CurrentMapper.MoneysEndUser;
                _currentCcOrderData.OutitemCosts = CurrentMapper.Costs;
                _currentCcOrderData.money_sum = CurrentMapper.money_sum;
                _currentCcOrderData.discount = CurrentMapper.Discount;
                _currentCcOrderData.discount_note = CurrentMapper.discount_note;

                // Here DialogResult is set before OnUnsavedQuotePriced runs, the reverse of SaveCost;
                // the callback still runs, since setting it only schedules the close.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;

                if (OnUnsavedQuotePriced != null)
                {
                    this.OnUnsavedQuotePriced(_currentCcOrderData);
                }
                return;
            }

            try
            {
                WaitHelper.StartWaiting(this);

                // The quote id is taken as is, not negated, and is never negative here because
                // negative ids returned above; the order's linked CCOrder id then overrides it.
                // For example, quote 12 with an order linked to CCOrder 30 sends 30, and with
                // neither object the id stays 0.
                int id = 0;
                //如果已生成订单，则保存时根据订单号修改明细，否则根据报价单Id
                if (_currentCcOrderData != null)
                {
                    id = _currentCcOrderData.id;
                }
                if (_currentOrder != null && _currentOrder.CCOrder != null)
                {
                    id = _currentOrder.CCOrder.id;
                }

                using (HttpClient client = MyHttpClient.GetHttpClient(""))
                {
                    // Only the MoneysEndUser list is sent, with no query string, so discount and
                    // quote type are not touched by this path.
                    HttpResponseMessage httpresult = await client.PutAsJsonAsync<List<OutitemMoneyEndUserData>>("api/OutitemMoney/PutMoneyEndUser/" + id, CurrentMapper.MoneysEndUser);
                    httpresult.EnsureSuccessStatusCode();
                    var tmp_result = await httpresult.Content.ReadAsAsync<List<OutitemMoneyEndUserData>>();

                    Save2OrderObj();

                }
                // This is reached only after a successful PUT and a readable response body.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;

                WaitHelper.StopWaiting();
            }
            catch (Exception)
            {
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(string.Format(Localization.MessageInfo.SaveError, Localization.CommonWords.MoneyEndUser), Program.Vendor);
            }
        }

        /// <summary>
        /// Saves the cost list the same way SaveCost saves selling prices, but without the discount
        /// check, storing costType instead of QuoteType and sending the mapper's Costs.
        /// </summary>
        private async void SaveCostList()
        {
            if (_currentOrder != null)
            {
                // A locked order blocks this save just as in the other two paths.
                if (_currentOrder.lock_order == 1 && _currentOrder.lock_order != null)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("该订单已被锁定，无法更改！请解锁后再进行更改。", Program.Vendor, System.Windows.Forms.MessageBoxButtons.OKCancel);
                    return;
                }
            }

            if (_currentOrder != null && _currentOrder.id < 0)
            {
                //修改此订单信息
                _currentOrder.outitem_money = CurrentMapper.Moneys;
                _currentOrder.outitem_money_enduser = CurrentMapper.MoneysEndUser;
                _currentOrder.outitem_cost = CurrentMapper.Costs;
                _currentOrder.money_sum = CurrentMapper.money_sum;
                _currentOrder.discount = CurrentMapper.Discount;
                _currentOrder.discount_note = CurrentMapper.discount_note;

                if (_currentOrder.CCOrder != null)
                {
                    // The cost type is stored on the linked quote only when the order has one.
                    _currentOrder.CCOrder.cost_type = this.costType;
                }

                if (OnUnsavedOrderPriced != null)
                {
                    this.OnUnsavedOrderPriced(_currentOrder);
                }

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                return;
            }

            if (_currentCcOrderData != null && _currentCcOrderData.id < 0)
            {
                _currentCcOrderData.OutitemMoneys = CurrentMapper.Moneys;
                _currentCcOrderData.OutitemEndUserMoneys = CurrentMapper.MoneysEndUser;
                _currentCcOrderData.OutitemCosts = CurrentMapper.Costs;
                _currentCcOrderData.money_sum = CurrentMapper.money_sum;
                _currentCcOrderData.discount = CurrentMapper.Discount;
                _currentCcOrderData.discount_note = CurrentMapper.discount_note;

                // The unsaved quote carries costType directly, since it is itself the quote.
                _currentCcOrderData.cost_type = this.costType;                

                // DialogResult is set before the callback, as in SaveEndUserCost; the form closes
                // only after this method returns.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;

                if (OnUnsavedQuotePriced != null)
                {
                    this.OnUnsavedQuotePriced(_currentCcOrderData);
                }
                return;
            }
            
            try
            {
                //保存终端成本 （客户端）
                WaitHelper.StartWaiting(this);
                
                // The id rule matches SaveCost: a saved order's id, overridden by a saved quote's
                // order_id or its negated id, and 0 when neither is saved.
                int id = 0;
                //如果已生成订单，则保存时根据订单号修改明细，否则根据报价单Id
                if (_currentOrder != null && _currentOrder.id > 0)
                {
                    id = _currentOrder.id;
                }
                if (_currentCcOrderData != null && _currentCcOrderData.id > 0)
                {
                    int x = _currentCcOrderData.order_id.HasValue ? _currentCcOrderData.order_id.Value : -_currentCcOrderData.id;
                    id = x;
                }

                using (HttpClient client = MyHttpClient.GetHttpClient(""))
                {
                    // The cost type travels in the query string and the Costs list from
                    // currentMapper is the body.
                    HttpResponseMessage httpresult = await client.PutAsJsonAsync("api/OutitemMoney/PutMoneyCost/" + id + "?costType=" + this.CostType, this.currentMapper.Costs);
                    httpresult.EnsureSuccessStatusCode();
                    var tmp_result = await httpresult.Content.ReadAsAsync<List<OutitemCostData>>();


                    // The local order objects are updated only once the server call has succeeded.
                    Save2OrderObj();

                }
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                WaitHelper.StopWaiting();
            }
            catch (Exception)
            {
                WaitHelper.StopWaiting();
                // A failed PUT or unreadable response leaves the dialog open after this message so
                // the user can retry.
                XtraMessageBox.Show(string.Format(Localization.MessageInfo.SaveError, Localization.CommonWords.MoneyEndUser), Program.Vendor);
            }
        }
    }
}
