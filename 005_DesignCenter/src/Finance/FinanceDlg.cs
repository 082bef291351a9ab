/*
 * Lets the money and discount fields of a contract's orders be edited in a grid of copies. On OK,
 * each copy is compared field by field with its original. Only the changed fields and the id are
 * PUT for that order, and then the original takes the stored values. Once all orders are through,
 * OnSaveFinance carries the copies and the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CydeTo;
using CydeTo.DataTools;
using DevExpress.XtraEditors;

namespace DesignCenter.Finance
{
    /// <summary>
    /// Settles a contract's orders: their money and discount can be changed; saving stores each
    /// order's changed fields (api/Orders/Putorder/{id}), the orders given take what was stored,
    /// and hands them on with the fields that changed.
    /// </summary>
    public class FinanceDlg : GridDlg
    {
        private static readonly string[] Fields = { "money_sum", "discount", "discount_note" };
        private readonly List<OrderData> orders;
        private readonly List<OrderData> edited;

        public event Action<FinanceOrderGroup> OnSaveFinance;

        public FinanceDlg(List<OrderData> orders)
            : base("付款", true, "order_code:订单号", "name:名称", "money_sum:金额", "discount:折扣", "discount_note:折扣说明")
        {
            this.orders = orders;
            // The grid edits these copies while orders keeps the starting values, and the two
            // lists are matched by index.
            edited = orders.Select(o => CopyHelper.ShallowCopyEntity(o)).ToList();
            gridControl.DataSource = edited;
        }

        protected override async void OnOK()
        {
            try
            {
                for (int i = 0; i < edited.Count; i++)
                {
                    var before = orders[i];
                    var after = edited[i];
                    // Fields are compared by reflection with object.Equals on the boxed values, so
                    // every name in Fields must be a public property of OrderData. An unchanged
                    // order gets an empty list and sends nothing.
                    after.ModifiedFieldList = Fields.Where(f => !Equals(typeof(OrderData).GetProperty(f).GetValue(before), typeof(OrderData).GetProperty(f).GetValue(after))).ToList();
                    if (after.ModifiedFieldList.Count > 0)
                    {
                        // For example, money_sum changed from 100 to 90 with the other fields
                        // unchanged sends money_sum 90 and the id.
                        var changes = after.ModifiedFieldList.ToDictionary(f => f, f => typeof(OrderData).GetProperty(f).GetValue(after));
                        changes["id"] = after.id;
                        await MyHttpClient.PutAsJsonAsync(string.Format("api/Orders/Putorder/{0}", after.id), changes);
                        after.ModifiedFieldList.ForEach(f => typeof(OrderData).GetProperty(f).SetValue(before, changes[f]));
                    }
                }
                OnSaveFinance?.Invoke(new FinanceOrderGroup { Orders = edited });
                base.OnOK();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Program.Vendor);
            }
        }
    }
}
