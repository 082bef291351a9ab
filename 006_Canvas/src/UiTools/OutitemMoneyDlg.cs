/*
 * Shows an order's money-detail panel in a dialog and decides from the current user's privileges
 * and the order's status whether the panel is read-only. The constructor sets read-only mode when
 * the caller asks, when the user has neither the edit privilege nor admin rights, or when the
 * order's status is in the late group. The load, script and data-source methods pass straight to
 * the panel, and a successful save closes the dialog.
 */
using CydeTo.DataTools;
using CydeTo.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Canvas.UiTools
{
    public partial class OutitemMoneyDlg : XtraForm
    {
        System.Collections.Generic.List<CydeTo.DataTools.Privilege_ActionData> pria = CydeTo.Program.CurrentUserEntity.PrivilegeActionList;
        public OutitemMoneyDlg(CydeTo.DataTools.OrderData data = null, bool isReadOnlyMode = false)
        {
            InitializeComponent();

            this.Icon = Canvas.Properties.Resources.logo;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

            bool permission = pria.Any(pri => Equals(pri.Name, @"订单模块--->修改订单报价")) || CydeTo.Program.CurrentUserEntity.IsAdmin;

            // Each OrderStatus member whose integer value exceeds 6 becomes its string form, which
            // is then compared with the order's status string.
            var orderStatusValues = CydeTo.Extensions.EnumConvertorHelper.ToList(typeof(CydeTo.DataTools.OrderStatus)).Where(o => (int)((CydeTo.DataTools.OrderStatus)o.Key) > 6).ToList().ConvertAll(o => o.Key.ToString());
            // A null order skips this check, so permission stays as granted.
            if (permission && data != null && orderStatusValues.Contains(data.status))
            {
                permission = false;
            }

            if (isReadOnlyMode || !permission)
            {
                this.outitemMoneyPanel.ReadOnlyMode = true;
            }

            // Set whatever the read-only outcome, based only on this second privilege name.
            this.outitemMoneyPanel.OnlyAllowEditDiscount = pria.Any(pri => Equals(pri.Name, @"订单模块--->报价项仅允许修改折扣"));

            // Subscribed before the order data is assigned.
            outitemMoneyPanel.SavedOk += new Action(outitemMoneyPanel_SavedOk);
            outitemMoneyPanel.CurrentOrderData = data;
        }

        void outitemMoneyPanel_SavedOk()
        {
            this.Close();
        }

        public void LoadOutitemMoney(System.Collections.Generic.IEnumerable<CydeTo.DataTools.OutitemMoneyData> moneyList = null)
        {
            this.outitemMoneyPanel.LoadOutitemMoney(moneyList);
        }

        public void RunScript(CydeTo.DataTools.QuoteScriptData script)
        {
            this.outitemMoneyPanel.RunScript(script);
        }

        public void SetDataSource(IEnumerable<CydeTo.DataTools.OutitemMoneyData> moneyList)
        {
            outitemMoneyPanel.DataSource = moneyList;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Plain Escape closes the dialog; returning true marks the key as handled.
            if (Control.ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
    }
}
