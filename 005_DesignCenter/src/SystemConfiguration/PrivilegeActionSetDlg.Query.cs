/*
 * Fetches the privilege actions of the role named in rg_role from the web API when the query
 * button is clicked, and passes the list to SetData.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CydeTo.Localization;
using CydeTo;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using CydeTo.MainFrame;

namespace DesignCenter.SystemConfiguration
{
    public partial class PrivilegeActionSetDlg : MdiBaseModule
    {
        private async void btn_query_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                WaitHelper.StartWaiting(this);
                var lst_priv = await MyHttpClient.GetAsyncData2<List<CydeTo.DataTools.Privilege_ActionData>>(string.Format("api/Role/GetPrivilegeActionByRole?rolename={0}", rg_role.Text));

                SetData(lst_priv);
            }
            catch (Exception ex)
            {
                // Failures from the request or from SetData are shown here instead of escaping the
                // async void handler.
                XtraMessageBox.Show(ex.Message, string.Format(MessageInfo.LoadErrorMsg, CommonWords.Info));
            }
            // Runs after success or after the error box closes.
            WaitHelper.StopWaiting();
        }
    }
}
