/*
 * Responds to design-canvas toolbar clicks on the current selection, loads whether the lock-handle
 * setting function is a feature, and picks the toolbar image set from the user's auxiliary-line
 * parameter when the canvas loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Localization;
using Canvas.MyDrawTools;
using Canvas.UiTools.FrameUi;
using CydeTo.Services.CcCenterService;
using CydeTo.Services.CcCenterService.DTO;
using CydeTo.Extensions;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Canvas.UiTools;

namespace Canvas.Design
{
    public partial class DesignCanvas : CanvasCtrl
    {
        private void bbiChangeFoldLeafActiveSide_ItemClick(object sender, ItemClickEventArgs e)
        {
            var foldLeaves = m_model.SelectedObjects.OfType<FoldLeaf>().ToList();
            if (foldLeaves.Count == 0) return;
            // Only the first selected fold leaf is toggled; any other selected leaves stay
            // unchanged.
            var foldLeafF = foldLeaves.FirstOrDefault();
            if (foldLeafF == null) return;
            // A side whose description equals this literal becomes Right; every other value
            // becomes Left.
            if (foldLeafF.ActiveSide.GetDescription(false) == "左")
                foldLeafF.ActiveSide = ActiveSide.Right;
            else
                foldLeafF.ActiveSide = ActiveSide.Left;
            DoInvalidate(true);
        }

        private void bbi_SashLockHandleSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            var sash = m_model.SelectedObjects.OfType<Sash>().FirstOrDefault();
            // The callback is skipped when it is unset or no sash is selected.
            if (sash != null && bsu != null) bsu.Invoke(sash);
        }

        private async void LoadLockHandleSettingFunctionKey()
        {
            var checkFunction = await CcCenterService.GetGetCheckFunctionOutput(CenterFunctionKey.LockHandleSetting, false);
            // Only a Feature type enables the key; any other type disables it.
            _lockHandleSettingFunctionKey = checkFunction.Type == FunctionType.Feature;
        }

        protected override async void OnLoad(EventArgs e)
        {
            // A value of 0 selects imageCollection1 and 2 selects imageCollection3 through the
            // next line; any other value gets imageCollection2.
            barManager1.Images =
                Program.CurrentUserEntity.Parameters.cc_leafAuxLineType == 0
                    ? imageCollection1 : imageCollection2;
            if (Program.CurrentUserEntity.Parameters.cc_leafAuxLineType == 2) barManager1.Images = imageCollection3;
            SetWindowByRole();
            base.OnLoad(e);
        }


    }
}
