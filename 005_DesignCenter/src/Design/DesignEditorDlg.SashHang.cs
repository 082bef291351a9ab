using System;
using Canvas.Extension;
using System.Windows.Forms;
using CydeTo.Services.CcCenterService;
using CydeTo.Services.CcCenterService.DTO;
using Canvas.UiTools.FrameUi;

namespace DesignCenter.Design
{
    public partial class DesignEditorDlg
    {
        private async void sashHangPropertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Permission check runs first; only a succeeded result (Type 0) opens the dialog, any other
            // result silently returns without feedback.
            CheckFunctionOutput shs = await CcCenterService.GetGetCheckFunctionOutput(CenterFunctionKey.SashChangeProperty, false);
            if (shs.Type != 0)
                return;
            using (SashHangProperyDlg shp = new SashHangProperyDlg((SashHangSetProperty)null))
            {
                // Handler is attached before ShowDialog so saves made while the modal dialog is
                // open reach SaveCompleted.
                shp.OnSaveCompleted += SaveCompleted;
                shp.ShowDialog();
            }
        }
    }
}
