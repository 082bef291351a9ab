/*
 * Reorders tree nodes by drag and drop and saves the new sibling order to the server. On drop, the
 * dragged node takes the destination node's index. The focused record then decides which kind of
 * item is sorted: product types, addon solutions or series. The ids of the dragged node's
 * same-floor records are sent in order with an HTTP PUT, and on success each object's Index is set
 * to its position. Any exception in the request is caught and ignored.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using CydeTo.DataTools;
using System.Net.Http;
using System.Net.Http.Headers;

namespace CydeTo
{
    public partial class ProductSeriesTreeView : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 拖拽排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void TreeList_DragDrop(object sender, DragEventArgs e)
        {
            TreeList tree = (sender as TreeList);
            Point p = tree.PointToClient(new Point(e.X, e.Y));
            TreeListNode dragNode = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            TreeListNode dstNode = tree.CalcHitInfo(p).Node;
            // The dragged node takes the destination's index, so its siblings shift around it
            // before the same-floor list is built below.
            tree.SetNodeIndex(dragNode, tree.GetNodeIndex(dstNode));
            // Reports no drop effect, so the reorder done by SetNodeIndex is the only change this
            // drop makes.
            e.Effect = DragDropEffects.None;
            // The branch is chosen by the focused node's record and IsClickBlank, not by the
            // dragged node's record.
            var term = treeList.GetDataRecordByNode(treeList.FocusedNode) as ProductSerisesTreeObject;
            if (term == null || term.Series == null || this.IsClickBlank)
            {
                //业务员
                var listCate = GetSameFloorNodes(dragNode).Select(o => treeList.GetDataRecordByNode(o) as ProductSerisesTreeObject).Where(o => o != null).Select(o => o.ProductType).ToList();
                // A single item has no order to save, so nothing is sent unless there are at least
                // two.
                if (listCate.Count > 1)
                {
                    try
                    {
                        var ids = listCate.Select(o => o.id).ToList();
                        using (var client = MyHttpClient.GetHttpClient(""))
                        {
                            // Positions start at zero and follow the order of ids, e.g. ids 7, 3,
                            // 9 give Index 0, 1 and 2 to those objects.
                            int index = 0;
                            var httpResult = await client.PutAsJsonAsync("api/CCProductType/SortProductType", ids);
                            // Throws on a non-success status, so local Index values change only
                            // after the server accepts the order.
                            httpResult.EnsureSuccessStatusCode();
                            ids.ForEach(o =>
                            {
                                // FirstOrDefault matches by id, so if two items share an id, the
                                // first match is written twice and the other keeps its old Index.
                                listCate.FirstOrDefault(oo => oo.id == o).Index = index;
                                index++;
                            });
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else if (this.ShowAddonSolution &&  term.AddonSolution != null)
            {
                //选型带件
                var listCate = GetSameFloorNodes(dragNode).Select(o => treeList.GetDataRecordByNode(o) as ProductSerisesTreeObject).Where(o => o != null).Select(o => o.AddonSolution).ToList();
                // Same flow as the product-type branch, but it reads the AddonSolution of each
                // record and uses the addon-solution sort endpoint.
                if (listCate.Count > 1)
                {
                    try
                    {
                        var ids = listCate.Select(o => o.id).ToList();
                        using (var client = MyHttpClient.GetHttpClient(""))
                        {
                            int index = 0;
                            var httpResult = await client.PutAsJsonAsync("api/CCAddonSolution/SortAddonSolution", ids);
                            httpResult.EnsureSuccessStatusCode();
                            ids.ForEach(o =>
                            {
                                listCate.FirstOrDefault(oo => oo.id == o).Index = index;
                                index++;
                            });
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else
            {
                //非业务员
                var listCate = GetSameFloorNodes(dragNode).Select(o => treeList.GetDataRecordByNode(o) as ProductSerisesTreeObject).Where(o => o != null && o.Series !=null).Select(o => o.Series).ToList();
                if (listCate.Count > 1)
                {
                    try
                    {
                        var ids = listCate.Select(o => o.id).ToList();
                        using (var client = MyHttpClient.GetHttpClient(""))
                        {
                            int index = 0;
                            var httpResult = await client.PutAsJsonAsync("api/CCProductSeries/SortProductSeries", ids);
                            httpResult.EnsureSuccessStatusCode();
                            ids.ForEach(o =>
                            {
                                listCate.FirstOrDefault(oo => oo.id == o).Index = index;
                                index++;
                            });
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// The values 0 and 1 are given explicitly, so each member's integer stays fixed regardless
        /// of declaration order.
        /// </summary>
        public enum UsingType
        {
            Common = 0, //通用产品线
            JudgeAgency = 1, //JudgeAgency
        } ;
    }



}
