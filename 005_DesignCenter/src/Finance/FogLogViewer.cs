/*
 * Loads a contract's log rows from the FogLog endpoint when the form loads and shows them in the
 * grid. Until the response arrives the grid is empty, and a failure shows the message and leaves
 * it empty.
 */
using System;
using System.Collections.Generic;
using CydeTo;
using CydeTo.DataTools;
using DevExpress.XtraEditors;

namespace DesignCenter.Finance
{
    /// <summary>
    /// The log of a contract (api/FogLog/GetFogLogs?fog_id=).
    /// </summary>
    public class FogLogViewer : GridDlg
    {
        private readonly int fogId;

        public FogLogViewer(int fogId)
            : base("日志", false, "create_time:时间", "handler:操作人", "note:内容")
        {
            this.fogId = fogId;
            Load += FogLogViewer_Load;
        }

        private async void FogLogViewer_Load(object sender, EventArgs e)
        {
            try
            {
                gridControl.DataSource = await MyHttpClient.GetAsyncData2<List<CCOrderLog>>("api/FogLog/GetFogLogs?fog_id=" + fogId);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Program.Vendor);
            }
        }
    }
}
