/*
 * Deletes the profile items selected in either of the dialog's two grids: the aux profile list and
 * the wood list. Items with a negative id are removed from the shared _profileItemList only. Saved
 * items are deleted on the server, after the user confirms, in one HTTP DELETE that carries all
 * their ids. On success they are removed from _profileItemList, the grid is rebound, and the
 * cached ProfileDataHelper entry for _currentProfile is trimmed to match. On failure a message is
 * shown and the saved items stay in the local data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Localization;
using DevExpress.XtraGrid.Views.Base;
using Canvas.MyDrawTools;
using DevExpress.XtraReports;

namespace DesignCenter.ProfileTools
{
    // ReSharper disable once InconsistentNaming
    public partial class ProfileImageEditorDlg : DevExpress.XtraEditors.XtraForm, Canvas.ICanvasOwner
    {
        public async void tsbDeleteProfile_Click(object sender, EventArgs e)
        {
            // A null selection ends the handler and changes nothing; the helper reads the
            // selection from gvAuxProfile.
            List<ProfileItemData> itemList = GetSelecteProfileItemData(gvAuxProfile);
            if (itemList == null)
                return;
            string ids = string.Empty;
            foreach (ProfileItemData item in itemList)
            {
                // Items with a negative id exist only in this dialog, so they are dropped from
                // _profileItemList at once and the grid is rebound, with no confirmation and no
                // server call. For selected ids -1, 5 and 9, -1 is removed here and ids becomes
                // "5,9,".
                if (item.id < 0)
                {
                    _profileItemList.RemoveAll(p => item.id == p.id);
                    gcAuxProfile.DataSource = AuxProfileItemsOrdered;
                    continue;
                }
                // Each saved id is followed by a comma, so the query string ends with a trailing
                // comma.
                ids += string.Format("{0},", item.id);
            }
            // Reached when every selected item was unsaved: they were already removed above, and
            // nothing is left to delete on the server.
            if (string.IsNullOrEmpty(ids))
            {
                return;
            }
            // Cancel returns here; unsaved items removed above stay removed, and saved ones stay
            // in the list.
            if (XtraMessageBox.Show(string.Format(MessageInfo.DeleteConfirm, CommonWords.Data),
                Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            try
            {
                WaitHelper.StartWaiting(this);
                using (HttpClient httpClient = MyHttpClient.GetHttpClient())
                {
                    HttpResponseMessage response =
                        await httpClient.DeleteAsync(string.Format("api/CCProfileItem/Deletecc_profile_items?profileItemIds={0}", ids));
                    // A non-success status throws, so the catch block runs and neither
                    // _profileItemList nor the cached profile data is changed.
                    response.EnsureSuccessStatusCode();
                    // idss holds every selected id, negative ones included; those were already
                    // removed above, so they match nothing further.
                    var idss = itemList.ConvertAll(p => p.id);
                    _profileItemList.RemoveAll(p => idss.Contains(p.id));
                    gcAuxProfile.DataSource = AuxProfileItemsOrdered;
                    // The shared profile cache is trimmed as well, so its entry for
                    // _currentProfile no longer lists the deleted items; this step is skipped when
                    // the cache is null or has no entry for that profile.
                    if (ProfileDataHelper.ProfileDatas != null)
                    {
                        var profileData =
                            ProfileDataHelper.ProfileDatas.FirstOrDefault(
                                p => p.id == _currentProfile.id);
                        if (profileData != null)
                        {
                            // Matches are copied into a list first, because removing from
                            // cc_profile_item while enumerating a Where query over it would throw.
                            var pits =
                                profileData.cc_profile_item.Where(p => idss.Contains(p.id)).ToList();
                            foreach (var pit in pits)
                            {
                                profileData.cc_profile_item.Remove(pit);
                            }
                        }
                    }
                }
                // The catch block stops waiting as well before it shows the error.
                WaitHelper.StopWaiting();
            }
            catch (Exception)
            {
                // Any exception from the request or the local updates ends here; the message is
                // formatted with an empty detail, so the exception text is not shown.
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(
                    string.Format(MessageInfo.DeleteErrorMsg, string.Empty),
                    Program.Vendor);
            }
        }
        /// <summary>
        /// This is the same flow as tsbDeleteProfile_Click, but for the wood list, which shows only
        /// items whose type_key is ProfileItemData.WoodKey.
        /// </summary>
        public async void tsbWoodDelete_Click(object sender, EventArgs e)
        {
            List<ProfileItemData> itemList = GetWoodSelecteProfileItemData();
            if (itemList == null)
                return;
            string ids = string.Empty;
            foreach (ProfileItemData item in itemList)
            {
                if (item.id < 0)
                {
                    _profileItemList.RemoveAll(p => item.id == p.id);
                    // The wood grid is bound to a fresh filtered copy, so it must be rebound after
                    // each removal for the change to show.
                    gcWood.DataSource = _profileItemList.Where(p => p.type_key == ProfileItemData.WoodKey).ToList();
                    continue;
                }
                ids += string.Format("{0},", item.id);
            }
            if (string.IsNullOrEmpty(ids))
            {
                return;
            }
            if (XtraMessageBox.Show(string.Format(MessageInfo.DeleteConfirm, CommonWords.Data),
                Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            try
            {
                WaitHelper.StartWaiting(this);
                using (HttpClient httpClient = MyHttpClient.GetHttpClient())
                {
                    HttpResponseMessage response =
                        await httpClient.DeleteAsync(string.Format("api/CCProfileItem/Deletecc_profile_items?profileItemIds={0}", ids));
                    // As in the aux handler, a failed status leaves the local data untouched and
                    // leads to the error message.
                    response.EnsureSuccessStatusCode();
                    var idss = itemList.ConvertAll(p => p.id);
                    _profileItemList.RemoveAll(p => idss.Contains(p.id));
                    gcWood.DataSource = _profileItemList.Where(p => p.type_key == ProfileItemData.WoodKey).ToList();
                    if (ProfileDataHelper.ProfileDatas != null)
                    {
                        var profileData =
                            ProfileDataHelper.ProfileDatas.FirstOrDefault(
                                p => p.id == _currentProfile.id);
                        if (profileData != null)
                        {
                            var pits =
                                profileData.cc_profile_item.Where(p => idss.Contains(p.id)).ToList();
                            foreach (var pit in pits)
                            {
                                profileData.cc_profile_item.Remove(pit);
                            }
                        }
                    }
                }
                WaitHelper.StopWaiting();
            }
            catch (Exception)
            {
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(
                    string.Format(MessageInfo.DeleteErrorMsg, string.Empty),
                    Program.Vendor);
            }
        }
    }
}
