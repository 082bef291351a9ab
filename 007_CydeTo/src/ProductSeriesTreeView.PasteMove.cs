/*
 * Handles three actions on the focused node of treeList: pasting copied solution items into
 * another solution, moving a product type or series under a new parent, and toggling a series'
 * library flag. Each method reads the node's ProductSerisesTreeObject and sends one request
 * through MyHttpClient. Local caches or the node's entity are updated only after
 * EnsureSuccessStatusCode passes. The wait indicator is started before the request and stopped
 * both at the end of the success path and in the catch block. Paste depends on CopyItemDatas
 * having been filled earlier, and it rewrites those items in place.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using CydeTo.DataTools;
using CydeTo.Localization;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using Helper;

namespace CydeTo
{
    public partial class ProductSeriesTreeView : UserControl
    {
        //粘贴CC目录
        public async void PasteSolution(Action<CCWallContainerSolution> action)
        {
            // Paste needs items copied earlier; a null list and an empty list both end here with a
            // message.
            if (CopyItemDatas == null || CopyItemDatas.Count == 0)
            {
                XtraMessageBox.Show(MessageInfo.NoCopiedItems, Program.Vendor);
                return;
            }
            var wcs = treeList.GetDataRecordByNode((treeList.FocusedNode)) as ProductSerisesTreeObject;
            if (wcs == null)
                return;
            if (wcs.ProfileSolution == null)
            {
                XtraMessageBox.Show(string.Format(MessageInfo.SelectPasteNullText, CommonWords.Solution), Program.Vendor);
                return;
            }
            var isSameSeries = false;
            // Only the first copied item is checked, both for the same-solution refusal and for
            // isSameSeries, so the remaining items are treated as sharing its solution and series.
            var item0 = CopyItemDatas.FirstOrDefault();
            if (item0 != null && wcs.ProfileSolution.id == item0.profile_solution_id)
            {
                XtraMessageBox.Show("同一方案不允许粘贴", Program.Vendor);
                return;
            }
            // isSameSeries goes into the query string and later decides whether returned profiles
            // are appended to ProfileDataHelper's cache.
            if (item0?.cc_profile != null && item0.cc_profile.series_id == wcs.ProfileSolution.series_id)
            {
                isSameSeries = true;
            }
            // The id of -1 and the target solution id are written into the shared CopyItemDatas
            // entries themselves, so those entries stay changed after this paste.
            CopyItemDatas.ForEach(item =>
            {
                item.id = -1;
                item.profile_solution_id = wcs.ProfileSolution.id;
            });
            WaitHelper.StartWaiting(this);
            try
            {
                using( var clientss = MyHttpClient.GetHttpClient(""))
                {
                    // Items without a cc_profile are left out of the request, although they were
                    // still rewritten above.
                    var copySolutionClass = new CopySolutionClass()
                    {
                        ProfileSolutionItems = CopyItemDatas.Where(o=>o.cc_profile!=null).ToList(),
                        CopyToSeriesId = wcs.Series.id
                    };
                    HttpResponseMessage response = await clientss.PostAsJsonAsync($"api/CCProfileSolutionItem/PostCopyItemList?isSameSeries={isSameSeries}", copySolutionClass);
                    response.EnsureSuccessStatusCode();

                    var r = await response.Content.ReadAsAsync<CopySolutionClass>();
                    // Profiles are captured before the navigation properties are nulled below, so
                    // the cached items keep only their foreign keys while the profiles go
                    // separately into the profile cache.
                    var datas = r.ProfileSolutionItems.ConvertAll(o => o.cc_profile);
                    r.ProfileSolutionItems.ForEach(o =>
                    {
                        o.cc_profile = null;
                        o.cc_profile_solution = null;

                    }); 
                    // Each cache is appended to only if it is already loaded; a null cache stays
                    // null.
                    if (ProfileSolutionItemHelper.ProfileSolutionItemDatas != null)
                    {
                        ProfileSolutionItemHelper.ProfileSolutionItemDatas.AddRange(r.ProfileSolutionItems);
                    }
                    if (RelationManager.ProfileRelations!=null)
                    {
                        RelationManager.ProfileRelations.AddRange(r.ProfileRelations);
                    }
                    // The relation cache is cleared after the new relations are added so that
                    // later lookups see them.
                    RelationManager.ClearRelationCache();
                    if (!isSameSeries && ProfileDataHelper.ProfileDatas != null)
                    {
                        ProfileDataHelper.ProfileDatas.AddRange(datas);
                    }
                    
                    // Both events fire only after every cache update above has run.
                    if (PasteCCSchemeAndSeries != null)
                    {
                        PasteCCSchemeAndSeries(wcs.ProfileSolution);
                    }
                    if (SaveSeries != null)
                    {
                        SaveSeries(wcs.Series);
                    }
                    WaitHelper.StopWaiting();
                }
            }
            catch (Exception)
            {
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(MessageInfo.SaveInfoError, Program.Vendor);
            }
        }
        /// <summary>
        /// e.Item.Tag carries the id of the new parent as text and is parsed with int.Parse.
        /// </summary>
        public async void ProductSeries_select(ItemClickEventArgs e)
        {
            var wcs = treeList.GetDataRecordByNode((treeList.FocusedNode)) as ProductSerisesTreeObject;
            if (wcs == null || wcs.ProductType == null)
                return;
            var message = $"真的要移动选择的{(wcs.Series == null ? "目录" : "系列")}吗？";
            if (XtraMessageBox.Show(message, "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;
            // A node with no Series is a product-type (directory) node, so its pid changes;
            // otherwise the series' product_type_id changes.
            if (wcs.Series == null)//wcs.Series == null为产品目录
            {
                // A shallow copy is sent so that the node's entity changes only after the server
                // accepts. For example, moving type 7 with Tag "3" PUTs pid 3 to
                // Putcc_product_type/7.
                var pt = wcs.ProductType.ShallowCopyEntity();
                pt.pid = int.Parse(e.Item.Tag.ToString());
                try
                {
                    WaitHelper.StartWaiting(this);
                    using (var clientss = MyHttpClient.GetHttpClient(""))
                    {
                        HttpResponseMessage response = await clientss.PutAsJsonAsync($"api/CCProductType/Putcc_product_type/{pt.id}", pt);

                        response.EnsureSuccessStatusCode();
                        // The node is checked again after the await before its entity is changed.
                        if (wcs.ProductType == null)
                            return;
                        wcs.ProductType.pid = pt.pid;
                        LoadTreeList(false);
                        // Script group data is reloaded from the server after the tree is rebuilt.
                        await DataLoaderFactory.Instance.GetLoader<ScriptGroupData>().Load(true);
                        WaitHelper.StopWaiting();
                    }
                }
                catch (Exception)
                {
                    WaitHelper.StopWaiting();
                    XtraMessageBox.Show(string.Format(MessageInfo.ErrorInfo,CommonWords.Move), Program.Vendor);
                }
            }
            else //wcs.Series != null系列
            {
                var copy = wcs.Series.ShallowCopyEntity();
                copy.product_type_id = int.Parse(e.Item.Tag.ToString());
                // The navigation property is looked up in ProductTypeHelper.ProductTypes; if no
                // entry matches the id, it becomes null.
                copy.cc_product_type =
                    ProductTypeHelper.ProductTypes.LastOrDefault(
                        o => o.id == copy.product_type_id);
                try
                {
                    WaitHelper.StartWaiting(this);
                    using (var clientss = MyHttpClient.GetHttpClient(""))
                    {
                        HttpResponseMessage response = await clientss.PutAsJsonAsync($"api/CCProductSeries/Putcc_product_series/{copy.id}", copy);

                        response.EnsureSuccessStatusCode();
                        if (wcs.Series == null)
                            return;
                        wcs.Series.cc_product_type = copy.cc_product_type;
                        wcs.Series.product_type_id = copy.product_type_id;
                        LoadTreeList(false);
                        // For a series move, script data is reloaded instead of script group data.
                        await DataLoaderFactory.Instance.GetLoader<ScriptData>().Load(true);
                        WaitHelper.StopWaiting();
                    }
                }
                catch (Exception)
                {
                    WaitHelper.StopWaiting();
                    XtraMessageBox.Show(string.Format(MessageInfo.ErrorInfo, CommonWords.Move), Program.Vendor);
                }
            }

        }
        /// <summary>
        /// Flips is_library on the focused series and does nothing for nodes without a Series.
        /// </summary>
        public async void IsLibrary_select()
        {
            var wcs = treeList.GetDataRecordByNode((treeList.FocusedNode)) as ProductSerisesTreeObject;
            if (wcs == null || wcs.Series == null)
                return;
            try
            {
                WaitHelper.StartWaiting(this);
                using (var clientss = MyHttpClient.GetHttpClient(""))
                {
                    var wcsseries = wcs.Series.ShallowCopyEntity();
                    // The new value is computed from the node's current flag and copied back to
                    // the node only after the PUT succeeds, so a failure leaves the tree
                    // unchanged.
                    wcsseries.is_library = !wcs.Series.is_library;
                    HttpResponseMessage response = await clientss.PutAsJsonAsync($"api/CCProductSeries/Putcc_product_series/{wcsseries.id}", wcsseries);

                    response.EnsureSuccessStatusCode();
                    wcs.Series.is_library = wcsseries.is_library;
                    LoadTreeList(false);
                    WaitHelper.StopWaiting();
                }
            }
            catch (Exception)
            {
                WaitHelper.StopWaiting();
                // Unlike the other handlers, this error uses MessageBox with no caption.
                MessageBox.Show(MessageInfo.SaveInfoError);
            }
        }
    }
}
