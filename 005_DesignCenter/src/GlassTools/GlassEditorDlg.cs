/*
 * Handles the data work of the glass editor dialog: it loads the validation rows of the glass
 * being edited, checks and saves the form, and deletes selected item, addon and validation rows.
 * Saving builds a glass object from the form and syncs it through VenusTestSendGlassDlg. It then
 * posts the object when glassData is null, or puts it by id otherwise, and updates the shared
 * GlassDataHelper.GlassDatas list and the GlassValidation loader cache. Each delete handler
 * removes selected rows with a negative id from the local list only, and sends the rest to the
 * server after the user confirms. The wait indicator is stopped on both the success and the
 * failure path.
 */
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Extensions;
using CydeTo.Localization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DesignCenter.GlassTools
{
    public partial class GlassEditorDlg : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Fetches the validations for the current glass by its id and binds them to the validation
        /// grid; it returns at once when no glass is being edited.
        /// </summary>
        private async Task LoadGlassValidationAsync()
        {
            if (glassData == null) return;

            try
            {
                // OK stays disabled while the request runs, so the form cannot be saved before
                // _glassValidations is filled.
                sbOK.Enabled = false;
                WaitHelper.StartWaiting(this);

                var url = string.Format("api/CCGlass/GetValidations?glassid={0}", glassData.id);
                _glassValidations = await MyHttpClient.GetAsyncData2<List<GlassValidation>>(url);

                gcValidation.DataSource = _glassValidations;

                WaitHelper.StopWaiting();
                sbOK.Enabled = true;
            }
            catch (Exception)
            {
                // Any failure, network or deserialization, ends the wait and shows a load-error
                // message; the exception is not rethrown.
                WaitHelper.StopWaiting();
                DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(MessageInfo.LoadInfoErrorMsg, CommonWords.GlassValidations), Program.Vendor);
            }
        }

        /// <summary>
        /// Checks the required fields, then saves the glass and updates the shared caches. A failed
        /// check shows a hint under the offending control and returns without any server call.
        /// </summary>
        private async void okBut_Click(object sender, EventArgs e)
        {
            //必要性验证
            if (cbCatelog.SelectedItem == null)
            {
                toolTipController1.ShowHint(string.Format(MessageInfo.NotNullText, CommonWords.Classification), Program.Vendor, cbCatelog, DevExpress.Utils.ToolTipLocation.BottomLeft);
                return;
            }
            if (string.IsNullOrEmpty(tbName.Text.Trim()))
            {
                toolTipController1.ShowHint(string.Format(MessageInfo.NotNullText, CommonWords.Name), Program.Vendor, tbName, DevExpress.Utils.ToolTipLocation.BottomLeft);
                return;
            }
            //款式为空，而玻璃层也为空，则规则不能为空
            if (string.IsNullOrEmpty(tbSpec.Text.Trim())
                && (_glassLayers == null || _glassLayers.Count == 0))
            {
                toolTipController1.ShowHint(string.Format(MessageInfo.NotNullText, CommonWords.Spec), Program.Vendor, tbSpec, DevExpress.Utils.ToolTipLocation.BottomLeft);
                return;
            }

            try
            {
                WaitHelper.StartWaiting(this);
                _glassItems = GetProfileItem();
                var newGlass = FillData();
                // The sync runs before the save; if it throws, the catch below reports a save
                // error and nothing is posted or put.
                await VenusTestSendGlassDlg.SyncToVenus(newGlass);
                // A null glassData means a new glass, so POST is used and the returned record is
                // added to the shared list. Otherwise PUT is sent with the existing id, and the
                // cached entry with that id is removed before the returned one is added, so the
                // update replaces it instead of sitting beside it.
                if (glassData == null)
                {
                    glassData = await MyHttpClient.PostAsJsonAsync<GlassData>("api/CCGlass/Postcc_glass", newGlass, true);
                    GlassDataHelper.GlassDatas.Add(glassData);
                }
                else
                {
                    glassData = await MyHttpClient.PutAsJsonAsync<GlassData>(string.Format("api/CCGlass/Putcc_glass/{0}", glassData.id), newGlass);
                    var item = GlassDataHelper.GlassDatas.FirstOrDefault(p => p.id == glassData.id);
                    if (item != null) GlassDataHelper.GlassDatas.Remove(item);
                    GlassDataHelper.GlassDatas.Add(glassData);
                }

                // The server's validation list replaces every cached GlassValidation whose
                // cc_glass_id equals newGlass.id.
                if (glassData != null && glassData.GlassValidations != null)
                {
                    var glassValidations = DataLoaderFactory.Instance.GetLoader<GlassValidation>().Items;
                    glassValidations.RemoveAll(x => x.cc_glass_id == newGlass.id);
                    glassValidations.AddRange(glassData.GlassValidations);
                }

                WaitHelper.StopWaiting();

                //重载数据源
                if (ReloadGlassList != null) ReloadGlassList();

                // The dialog closes only after a successful save; on error it stays open with its
                // input intact.
                this.Close();
            }
            catch (Exception)
            {
                WaitHelper.StopWaiting();
                DevExpress.XtraEditors.XtraMessageBox.Show(MessageInfo.SaveInfoError, Program.Vendor);
            }
        }

        /// <summary>
        /// Removes the selected item rows. Example: selecting ids -1, 5 and 8 drops -1 from
        /// _glassItems at once and builds ids as "5,8,". The delete request for those ids is sent
        /// only if the user confirms.
        /// </summary>
        private async void deleteGlassItemBut_Click(object sender, EventArgs e)
        {
            var selectedItems = GetSelecteGlassItemData(gvAuxProfile);
            if (selectedItems == null) return;

            string ids = string.Empty;
            foreach (var glassItem in selectedItems)
            {
                if (glassItem.id < 0)
                {
                    _glassItems.Remove(glassItem);
                }
                else
                {
                    ids += glassItem.id + ",";
                }
            }

            // The grid is rebound straight away, so local-only removals show even if the user
            // cancels the server delete or it fails.
            gcAuxProfile.DataSource = this._glassItems;
            gcAuxProfile.RefreshDataSource();

            // Nothing more to do when every selected row had a negative id.
            if (string.IsNullOrEmpty(ids)) return;

            if (XtraMessageBox.Show(string.Format(MessageInfo.DeleteConfirm, CommonWords.Data), Program.Vendor, MessageBoxButtons.OKCancel
                , MessageBoxIcon.Question) != DialogResult.OK) return;

            try
            {
                WaitHelper.StartWaiting(this);

                using (var client = MyHttpClient.GetHttpClient(""))
                {
                    // itemIDs covers the whole selection, including negative ids already removed.
                    // It trims _glassItems only after EnsureSuccessStatusCode passes; a
                    // non-success status throws and leaves the list unchanged.
                    var itemIDs = selectedItems.ConvertAll(p => p.id);
                    HttpResponseMessage response = await client.DeleteAsync(string.Format("api/CCGlass/Deletecc_glass_items?addonIds={0}", ids));
                    response.EnsureSuccessStatusCode();

                    _glassItems.RemoveAll(p => itemIDs.Contains(p.id));
                    gcAuxProfile.DataSource = this._glassItems;
                    gcAuxProfile.RefreshDataSource();
                }

                WaitHelper.StopWaiting();
            }
            catch (Exception)
            {
                WaitHelper.StopWaiting();
                DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(MessageInfo.DeleteErrorMsg, ""), Program.Vendor);
            }
        }

        /// <summary>
        /// Same flow as deleteGlassItemBut_Click, applied to _glassAddons and gcAddons.
        /// </summary>
        private async void deleteAddonBut_Click(object sender, EventArgs e)
        {
            var selectedAddonData = GetSelecteGlassAddonData(gvAddons);
            if (selectedAddonData == null) return;

            string ids = string.Empty;
            foreach (var addon in selectedAddonData)
            {
                if (addon.id < 0)
                {
                    this._glassAddons.Remove(addon);
                }
                else
                {
                    ids += addon.id + ",";
                }
            }

            gcAddons.DataSource = this._glassAddons;
            gcAddons.RefreshDataSource();

            if (string.IsNullOrEmpty(ids)) return;

            if (XtraMessageBox.Show(string.Format(MessageInfo.DeleteConfirm, CommonWords.Data), Program.Vendor, MessageBoxButtons.OKCancel
                , MessageBoxIcon.Question) != DialogResult.OK) return;

            try
            {
                WaitHelper.StartWaiting(this);

                using (var client = MyHttpClient.GetHttpClient(""))
                {
                    var itemIDs = selectedAddonData.ConvertAll(p => p.id);
                    HttpResponseMessage response = await client.DeleteAsync(string.Format("api/CCGlass/Deletecc_glass_addons?addonIds={0}", ids));
                    // A failed status throws into the catch, so _glassAddons keeps every row the
                    // server did not delete.
                    response.EnsureSuccessStatusCode();

                    this._glassAddons.RemoveAll(p => itemIDs.Contains(p.id));
                    gcAddons.DataSource = _glassAddons;
                    gcAddons.RefreshDataSource();
                }

                WaitHelper.StopWaiting();
            }
            catch (Exception)
            {
                WaitHelper.StopWaiting();
                DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(MessageInfo.DeleteErrorMsg, ""), Program.Vendor);
            }
        }

        /// <summary>
        /// Deletes the selected validation rows. Unlike the other two handlers, it collects ids
        /// into a list of ints. After the server delete succeeds, it also removes them from the
        /// shared GlassValidation loader cache.
        /// </summary>
        private async void deleteCheckpointBut_Click(object sender, EventArgs e)
        {
            var selectedValidations = gvValidation.GetSelectedItems<GlassValidation>();
            if (selectedValidations == null) return;

            List<int> pids = new List<int>();
            foreach (var p in selectedValidations)
            {
                if (p.id < 0)
                {
                    _glassValidations.Remove(p);
                }
                else
                {
                    pids.Add(p.id);
                }
            }
            gcValidation.DataSource = _glassValidations;
            gcValidation.RefreshDataSource();

            if (pids.Count == 0) return;

            if (XtraMessageBox.Show(string.Format(MessageInfo.DeleteConfirm, CommonWords.Data), Program.Vendor, MessageBoxButtons.OKCancel
                , MessageBoxIcon.Question) != DialogResult.OK) return;

            try
            {
                WaitHelper.StartWaiting(this);

                using (var client = MyHttpClient.GetHttpClient(""))
                {
                    // string.Join gives "5,8" for ids 5 and 8, with no trailing comma.
                    HttpResponseMessage response = await client.DeleteAsync(string.Format("api/CCGlass/Deletecc_glass_validations?validationIds={0}", string.Join(",", pids)));
                    response.EnsureSuccessStatusCode();

                    _glassValidations.RemoveAll(p => pids.Contains(p.id));
                    var glassValidations = DataLoaderFactory.Instance.GetLoader<GlassValidation>().Items;
                    glassValidations.RemoveAll(p => pids.Contains(p.id));
                    gcValidation.DataSource = _glassValidations;
                    gcValidation.RefreshDataSource();
                }

                WaitHelper.StopWaiting();
            }
            catch (Exception)
            {
                WaitHelper.StopWaiting();
                DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(MessageInfo.DeleteErrorMsg, ""), Program.Vendor);
            }
        }


        private async void releaseToProdBut_Click(object sender, EventArgs e)
        {
        }
    }
}
