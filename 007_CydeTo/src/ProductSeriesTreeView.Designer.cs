#region Using directives

using System;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;
using CydeTo;
using System.Net.Http;
using System.Net.Http.Headers;
using CydeTo.DataTools;
using DevExpress.XtraEditors;
#endregion

namespace CydeTo
{
    partial class ProductSeriesTreeView
    {
        private async void CopyOrCutSoultion(CCWallContainerSolution wcs, CCWallContainerSolution solution)
        {
            WaitHelper.StartWaiting(this);
            try
            {
                var newItems = wcs.ProfileSolution.cc_profile_solution_item.Select(p => new ProfileSolutionItemData() { ProfileId = p.ProfileId, GraphRowId = p.GraphRowId, Length = p.Length, LengthMode = p.LengthMode, Side = p.Side, Sloping = p.Sloping }).ToList();

                using (var httpClient = MyHttpClient.GetHttpClient(""))
                {
                    var responseCopy = await httpClient.PostAsJsonAsync<List<ProfileSolutionItemData>>(string.Format("api/CCProfileSolutionItem/Postcc_wallcontainer_solution_item_list?solutionId={0}",solution.id), newItems);
                    responseCopy.EnsureSuccessStatusCode();
                    await responseCopy.Content.ReadAsAsync<List<ProfileSolutionItemData>>();
                    await DataLoaderFactory.Instance.GetLoader<ProfileSolutionItemData>().Load(true);
                    await DataLoaderFactory.Instance.GetLoader<ProfileData>().Load(true);
                    await new RelationManager().LoadData(true);
                    await DataLoaderFactory.Instance.GetLoader<ScriptSolutionRelation>().Load(true);
                }

               
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(string.Format(Localization.MessageInfo.SuccessInfo, Localization.CommonWords.Coppy), Program.Vendor);
            }
            catch (Exception)
            {
                WaitHelper.StopWaiting();
                System.Windows.Forms.MessageBox.Show(string.Format(Localization.MessageInfo.ErrorInfo, Localization.CommonWords.Coppy));
            }
        }
        private async void PasteProfileSolution()
        {
            var data = treeList.GetDataRecordByNode(treeList.FocusedNode) as ProductSerisesTreeObject;
            if (data == null || data.Series == null)
                return;
            WaitHelper.StartWaiting(this);
            try
            {
                var pasteSeriesId = data.Series.id;
                var copySeriesId = _copyedProductSeriesData.id;
                using (var httpClient = MyHttpClient.GetHttpClient(""))
                {
                    var responseCopy =
                        await
                            httpClient.PostAsJsonAsync("api/CCProductSeries/PasteProductSeries",
                                new PostPasteProductSeriesModel() {copySeriesId = copySeriesId, pasteSeriesId = pasteSeriesId});
                    responseCopy.EnsureSuccessStatusCode();
                    var profileDataLoader = DataLoaderFactory.Instance.GetLoader<ProfileData>();
                    await profileDataLoader.Load(true);
                    await new RelationManager().LoadData(true);
                    await DataLoaderFactory.Instance.GetLoader<ScriptSolutionRelation>().Load(true);
                    await DataLoaderFactory.Instance.GetLoader<AddonSolutionData>().Load(true);
                    await DataLoaderFactory.Instance.GetLoader<AddonSolutionItemData>().Load(true);
                    LoadProductSeries(true);
                    WaitHelper.StopWaiting();
                }
            }
            catch (Exception)
            {
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(string.Format(Localization.MessageInfo.ErrorInfo, Localization.CommonWords.Coppy), Program.Vendor);
            }
        }
        class PostPasteProductSeriesModel
        {
            public int pasteSeriesId;
            
            public int copySeriesId;
        }
    }
}
