/*
 * Handles the tree's edit actions for product types, series and their profile and addon solutions:
 * deleting the focused node, marking a solution as the default, and copying a profile solution.
 * Each action reads the focused node's ProductSerisesTreeObject and calls a REST endpoint through
 * a new HttpClient. It then changes the matching in-memory helper list and rebuilds or refreshes
 * the tree. Which fields of that record are null decides the kind of node. All three null means a
 * product type, only Series set means a series, and a non-null ProfileSolution or AddonSolution
 * means a solution. WaitHelper's busy indicator is shown around the network calls and is stopped
 * again before every message box in the catch blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Net.Http;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using CydeTo.DataTools;
using CydeTo.Localization;
using DevExpress.XtraBars;
using CydeTo;

namespace CydeTo
{
    public partial class ProductSeriesTreeView : UserControl
    {
        /// <summary>
        /// 删除系列树
        /// </summary>
        public async void DeleteSerise()
        {
            // GetDataRecordByNode is asked before the focus check below, so wcs is null when no
            // node is focused or when the record is of another type.
            ProductSerisesTreeObject wcs = treeList.GetDataRecordByNode(treeList.FocusedNode) as ProductSerisesTreeObject;

            // A top-level node with children is the main directory and cannot be deleted.
            if (treeList.FocusedNode != null && treeList.FocusedNode.HasChildren && treeList.FocusedNode.Level == 0)
            {
                XtraMessageBox.Show("当前目录为主目录，不允许删除", Program.Vendor);
                return;
            }

            // Nothing usable is focused, so the method returns without a message.
            if (wcs == null)
            {
                return;
            }

            // The word shown is "系列" whenever both solution fields are null. Product type nodes
            // therefore use the series wording too, and only solution nodes say "方案".
            if ((XtraMessageBox.Show(string.Format("删除此{0} 以及其下所有材料信息及搭接关系吗？", wcs.ProfileSolution == null && wcs.AddonSolution == null ? "系列" : "方案"), Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Question)) != DialogResult.OK)
            {
                return;
            }

            try
            {
                // The indicator starts before any request, and the catch block stops it if a call
                // throws.
                WaitHelper.StartWaiting(this);
                using (HttpClient client = MyHttpClient.GetHttpClient(""))
                {
                    // Product type branch. The blocks below are separate ifs, not else-ifs. Their
                    // null tests pick the branch, and a record with both solution fields set would
                    // run both solution deletes in turn.
                    if (wcs.ProfileSolution == null && wcs.AddonSolution == null && wcs.Series == null)
                    {
                        // The helper's series cache is scanned for any series with this type's id.
                        // The indicator is stopped before the message because this return skips
                        // the StopWaiting at the end.
                        if (ProductSeriesHelper.ProductSeries.Any(c => c.product_type_id == wcs.ProductType.id))
                        {
                            WaitHelper.StopWaiting();
                            XtraMessageBox.Show("请先删除此目录下的所有系列", Program.Vendor);
                            return;
                        }

                        HttpResponseMessage response = await client.DeleteAsync(String.Format("api/CCProductType/Deletecc_product_type/{0}", wcs.ProductType.id));
                        // A non-success status throws here, so the cache removal below runs only
                        // after the server has confirmed the delete. Control then goes to the
                        // catch block.
                        response.EnsureSuccessStatusCode();
                        ProductTypeHelper.ProductTypes.Remove(wcs.ProductType);
                        // Script group data is loaded again with true, after the type has gone.
                        await DataLoaderFactory.Instance.GetLoader<ScriptGroupData>().Load(true);
                    }

                    // Series branch. It needs Series set and both solution fields null, so it can
                    // never run together with the product type branch above.
                    if (wcs.Series != null && wcs.ProfileSolution == null && wcs.AddonSolution == null)
                    {
                        // The mapping list may be null, and the extra warning appears only when
                        // some mapping refers to this series id.
                        if (ScriptSeriesMapHelper.ScriptSeriesMapList != null && ScriptSeriesMapHelper.ScriptSeriesMapList.FirstOrDefault(c => c.script_series_id == wcs.Series.id) != null)
                        {
                            WaitHelper.StopWaiting();
                            // The indicator was already stopped for this prompt. If the user
                            // confirms, the delete below runs without it being shown again.
                            if (XtraMessageBox.Show(string.Format("该系列与{0}产品自动绑定，如果删除，产品也会被删除，确定删除吗？", wcs.Series.name), Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                            {
                                return;
                            }
                        }

                        HttpResponseMessage response = await client.DeleteAsync(String.Format("api/CCProductSeries/Deletecc_product_series/{0}", wcs.Series.id));
                        response.EnsureSuccessStatusCode();
                        ProductSeriesHelper.ProductSeries.Remove(wcs.Series);
                        // Script data and script-solution relations are both loaded again after a
                        // series is removed.
                        await DataLoaderFactory.Instance.GetLoader<ScriptData>().Load(true);
                        await DataLoaderFactory.Instance.GetLoader<ScriptSolutionRelation>().Load(true);
                    }

                    if (wcs.ProfileSolution != null)
                    {
                        HttpResponseMessage response = await client.DeleteAsync(String.Format("api/CCProfileSolution/Deletecc_profile_solution/{0}", wcs.ProfileSolution.id));
                        response.EnsureSuccessStatusCode();
                        ProfileSolutionHelper.ProfileSolutionDatas.Remove(wcs.ProfileSolution);
                        // Only the relations are loaded again for a profile solution. The addon
                        // branch below loads nothing.
                        await DataLoaderFactory.Instance.GetLoader<ScriptSolutionRelation>().Load(true);
                    }

                    if (wcs.AddonSolution != null)
                    {
                        HttpResponseMessage response = await client.DeleteAsync(String.Format("api/CCAddonSolution/Deletecc_addon_solution/{0}", wcs.AddonSolution.id));
                        response.EnsureSuccessStatusCode();
                        AddonSolutionHelper.AddonSolutionDatas.Remove(wcs.AddonSolution);
                    }

                    // The tree is rebuilt from the helper lists, which have just been changed.
                    LoadTreeList(false);
                }
                WaitHelper.StopWaiting();
            }
            catch (Exception e)
            {
                // Any HTTP or network failure ends here. Deletes that finished before the failure
                // stay done, and their cache removals stay done too.
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(string.Format(MessageInfo.DeleteErrorMsg, ""), Program.Vendor);
            }
        }

        /// <summary>
        /// 设置节点为默认型材方案或辅材方案
        /// </summary>
        private async void SetSolutionNodeToDefault()
        {
            // The profile and addon blocks check their own flags. Returning from the first block
            // ends the whole method, so the addon block is never reached in that case.
            if (ShowProfileSolution)
            {
                ProductSerisesTreeObject isub = treeList.GetDataRecordByNode(treeList.FocusedNode) as ProductSerisesTreeObject;
                if (isub == null || isub.ProfileSolution == null)
                    return;

                int id = isub.ProfileSolution.id;
                string url = String.Format("api/CCProfileSolution/PostSetDefaultSolution/{0}", id);
                try
                {
                    WaitHelper.StartWaiting(this);
                    using (HttpClient client = MyHttpClient.GetHttpClient(""))
                    {
                        // The solution id is sent both in the URL and as the JSON body.
                        HttpResponseMessage response = await client.PostAsJsonAsync<int>(url, id);
                        response.EnsureSuccessStatusCode();
                    }
                    WaitHelper.StopWaiting();
                }
                catch (Exception e)
                {
                    WaitHelper.StopWaiting();
                    XtraMessageBox.Show(MessageInfo.SetDefaultError, Program.Vendor);
                }

                //更新节点
                TreeListNodes nodes = treeList.FocusedNode.ParentNode.Nodes;
                // Solutions are gathered from every sibling under the focused node's parent,
                // including the focused node itself.
                List<ProfileSolutionData> solutions = new List<ProfileSolutionData>();
                foreach (TreeListNode node in nodes)
                {
                    ProductSerisesTreeObject c = treeList.GetDataRecordByNode(node) as ProductSerisesTreeObject;
                    if (c != null && c.ProfileSolution != null)
                    {
                        solutions.Add(c.ProfileSolution);
                    }
                }
                // The default flag is set by solution name, not by id. Example: siblings A
                // (default) and B with B focused end with A false and B true. Any sibling that
                // shares B's name would also become true.
                solutions.ForEach(o =>
                {
                    if (o.solution_name == isub.ProfileSolution.solution_name)
                    {
                        o.is_default = true;
                    }
                    else
                    {
                        o.is_default = false;
                    }
                });
                // Only the bound objects were changed, so the tree is refreshed to show the new
                // flags.
                treeList.RefreshDataSource();
            }

            // Addon version of the same steps, using the addon endpoint and AddonSolution records.
            if (ShowAddonSolution)
            {
                ProductSerisesTreeObject isub = treeList.GetDataRecordByNode(treeList.FocusedNode) as ProductSerisesTreeObject;
                if (isub == null || isub.AddonSolution == null)
                    return;

                int id = isub.AddonSolution.id;
                string url = String.Format("api/CCAddonSolution/PostSetDefaultSolution/{0}", id);
                try
                {
                    WaitHelper.StartWaiting(this);
                    using (HttpClient client = MyHttpClient.GetHttpClient(""))
                    {
                        HttpResponseMessage response = await client.PostAsJsonAsync<int>(url, id);
                        response.EnsureSuccessStatusCode();
                    }
                    WaitHelper.StopWaiting();
                }
                catch (Exception e)
                {
                    WaitHelper.StopWaiting();
                    XtraMessageBox.Show(MessageInfo.SetDefaultError, Program.Vendor);
                }

                //更新节点
                TreeListNodes nodes = treeList.FocusedNode.ParentNode.Nodes;
                List<AddonSolutionData> solutions = new List<AddonSolutionData>();
                foreach (TreeListNode node in nodes)
                {
                    ProductSerisesTreeObject c = treeList.GetDataRecordByNode(node) as ProductSerisesTreeObject;
                    if (c != null && c.AddonSolution != null)
                    {
                        solutions.Add(c.AddonSolution);
                    }
                }
                // As above, every sibling addon solution whose name equals the focused one's is
                // flagged as default, and all others are cleared.
                solutions.ForEach(o =>
                {
                    if (o.solution_name == isub.AddonSolution.solution_name)
                    {
                        o.is_default = true;
                    }
                    else
                    {
                        o.is_default = false;
                    }
                });

                // The tree is redrawn from the changed addon records.
                treeList.RefreshDataSource();
            }
        }

        /// <summary>
        /// 复制型材方案
        /// </summary>
        private async void CopyProtfileSolutionAsync()
        {
            ProductSerisesTreeObject wcs = treeList.GetDataRecordByNode(treeList.FocusedNode) as ProductSerisesTreeObject;

            // Only profile solution nodes can be copied.
            if (wcs == null || wcs.ProfileSolution == null)
                return;

            if (XtraMessageBox.Show(String.Format(MessageInfo.CopySolutionMsg, "型材方案"), Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }

            try
            {

                // The items are copied member by member, so the edits below leave the cached items
                // of the source solution as they are.
                ProfileSolutionItemData[] itemDatas = wcs.ProfileSolution.cc_profile_solution_item.ShallowCopyEntityList().ToArray();

                // copyClass carries the new name, the sort value and the item list to the server
                // in one request.
                CopySolutionClass copyClass = new CopySolutionClass();

                CopySolution copySolution = new CopySolution();
                // Cancelling the name dialog ends the copy before any request is made.
                if (copySolution.ShowDialog() != DialogResult.OK)
                {
                    WaitHelper.StopWaiting();
                    return;
                }
                else
                {
                    copyClass.Name = copySolution.Name;
                    copyClass.Sort = copySolution.Sort;
                }

                // ToList copies only the references, so this ForEach changes the objects inside
                // itemDatas. Each item gets id -1 and the source solution's id.
                itemDatas.ToList().ForEach(c =>
                    {
                        c.profile_solution_id = wcs.ProfileSolution.id;
                        c.id = -1;
                    });

                copyClass.ProfileSolutionItemDatas = itemDatas.ToList();
                // A solution with the chosen name in the same series counts as a clash. Confirming
                // it deletes only the first match before the new copy is posted.
                List<ProfileSolutionData> datas = ProfileSolutionHelper.ProfileSolutionDatas.Where(c => c.solution_name == copyClass.Name && c.product_series_id == wcs.ProfileSolution.product_series_id).ToList();
                if (datas.Count > 0)
                {
                    // Declining the overwrite returns with nothing sent.
                    if (XtraMessageBox.Show(MessageInfo.ConfirmCover, Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                    {
                        return;
                    }
                    //删除方案
                    HttpResponseMessage deleteResponse;
                    using (HttpClient clientDelete = MyHttpClient.GetHttpClient(""))
                    {
                        deleteResponse = await clientDelete.DeleteAsync(String.Format("api/CCProfileSolution/Deletecc_profile_solution/{0}", datas.First().id));
                        deleteResponse.EnsureSuccessStatusCode();
                        // The old solution leaves the cache only after the server delete has
                        // succeeded.
                        ProfileSolutionHelper.ProfileSolutionDatas.Remove(datas.First());
                    }
                }

                using (HttpClient client = MyHttpClient.GetHttpClient(""))
                {
                    using (HttpResponseMessage response = await client.PostAsJsonAsync<CopySolutionClass>("api/CCProfileSolution/PostCoverSolution", copyClass))
                    {
                        response.EnsureSuccessStatusCode();
                        // The server answers with a CopySolutionClass that holds the created
                        // solution.
                        CopySolutionClass resultClass = await response.Content.ReadAsAsync<CopySolutionClass>();
                        // The back-reference from each returned item to its solution is cleared.
                        resultClass.ProfileSolutionItemDatas.ForEach(o => { o.cc_profile_solution = null; });
                        // The new solution is read from the first entry of the returned series'
                        // list. That list is then emptied, and the solution is added to the helper
                        // cache.
                        ProfileSolutionData newSolution = resultClass.ProductSeriesData.cc_profile_solution[0];
                        resultClass.ProductSeriesData.cc_profile_solution.Clear();
                        ProfileSolutionHelper.ProfileSolutionDatas.Add(newSolution);
                    }
                }

                // The tree is rebuilt so the new solution node appears.
                LoadTreeList();
            }
            catch (Exception e)
            {
                // The catch also covers a failed post after an overwrite delete. In that case the
                // old solution stays deleted on the server and in the cache.
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(MessageInfo.CopySolutionFaildMsg, Program.Vendor);
            }
        }
    }
}
