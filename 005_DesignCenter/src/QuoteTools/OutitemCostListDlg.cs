using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using CydeTo;
using CydeTo.DataTools;
using DevExpress.XtraEditors;
using Localization = CydeTo.Localization;

namespace DesignCenter.QuoteTools
{
    /// <summary>
    /// The cost lines of an order, or of a quote, read from the server; the ones changed by hand are
    /// saved as its costs.
    /// </summary>
    public class OutitemCostListDlg : Finance.GridDlg
    {
        // The server knows a quote's costs by its negated id, as the price list saves them.
        private readonly int id;

        public event Action<List<OutitemCostData>> SaveCompleted;

        public OutitemCostListDlg(int id, bool isOrder)
            : base("成本明细", true, "name:名称", "price:单价", "quantity:数量", "money:金额", "note:备注")
        {
            this.id = isOrder ? id : -id;
            Shown += async (s, e) => await LoadCosts();
        }

        private async Task LoadCosts()
        {
            try
            {
                gridControl.DataSource = (id > 0
                    ? (await MyHttpClient.GetAsyncData2<OrderData>(string.Format("api/Orders/GetOrderInfoByid/{0}", id))).outitem_cost
                    : (await MyHttpClient.GetAsyncData2<CCOrderData>(string.Format("api/CCOrder/Getcc_order/{0}", -id))).OutitemCosts) ?? new List<OutitemCostData>();
            }
            catch (Exception)
            {
                XtraMessageBox.Show(string.Format(Localization.MessageInfo.LoadErrorMsg, "成本"), Program.Vendor);
            }
        }

        /// <summary>
        /// Saves the lines as costs made by hand.
        /// </summary>
        protected override async void OnOK()
        {
            try
            {
                WaitHelper.StartWaiting(this);
                using (HttpClient client = MyHttpClient.GetHttpClient(""))
                {
                    HttpResponseMessage response = await client.PutAsJsonAsync("api/OutitemMoney/PutMoneyCost/" + id + "?costType=1", gridControl.DataSource as List<OutitemCostData>);
                    response.EnsureSuccessStatusCode();
                    var saved = await response.Content.ReadAsAsync<List<OutitemCostData>>();
                    WaitHelper.StopWaiting();
                    SaveCompleted?.Invoke(saved);
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception)
            {
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(string.Format(Localization.MessageInfo.SaveError, "成本"), Program.Vendor);
            }
        }
    }
}
