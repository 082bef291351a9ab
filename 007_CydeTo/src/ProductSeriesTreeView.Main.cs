/*
 * Loads product types, series, the chosen solution kinds and the script-series map through the
 * shared loaders, then turns them into a flat list of tree rows whose made-up ids and parent ids
 * the TreeList nests. Each row carries the type, series and solution it stands for, so menu
 * actions read the focused row's record instead of the screen text. The copy actions only store
 * data in fields of the view for a later paste. LoadTreeList must run again after any change
 * before the tree shows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CydeTo.DataTools;
using DevExpress.XtraTreeList.Nodes;

namespace CydeTo
{
    /// <summary>
    /// The tree of product types, their series and the series' profile and addon solutions, with
    /// the actions of its menu; each action saves through the server and the tree is built again.
    /// </summary>
    public partial class ProductSeriesTreeView : UserControl
    {
        /// <summary>
        /// Holds the focused series object itself, not a copy, and stays null until CopySeries
        /// finds a row that has a series.
        /// </summary>
        private ProductSeriesData _copyedProductSeriesData;

        public ProductSeriesTreeView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set both flags before LoadTreeList, because they choose both which solutions are loaded
        /// and which rows BuildNodes makes.
        /// </summary>
        public bool ShowProfileSolution { get; set; } = true;

        public bool ShowAddonSolution { get; set; }

        /// <summary>
        /// The profile-solution items copied to be pasted into another solution.
        /// </summary>
        public List<ProfileSolutionItemData> CopyItemDatas { get; set; }

        /// <summary>
        /// The mouse went down where there is no node.
        /// </summary>
        public bool IsClickBlank { get; private set; }

        public event Action<ProfileSolutionData> PasteCCSchemeAndSeries;

        public event Action<ProductSeriesData> SaveSeries;

        /// <summary>
        /// Builds the tree from the loaded types, series and solutions, loading them first (again
        /// when forced).
        /// </summary>
        public async void LoadTreeList(bool forceLoad = true)
        {
            // The method is async void, so exceptions from loading are caught here and shown, the
            // tree keeps its old data source, and the caller cannot wait for the end.
            try
            {
                await DataLoaderFactory.Instance.GetLoader<ProductType>().Load(forceLoad);
                await DataLoaderFactory.Instance.GetLoader<ProductSeriesData>().Load(forceLoad);
                if (ShowProfileSolution)
                    await DataLoaderFactory.Instance.GetLoader<ProfileSolutionData>().Load(forceLoad);
                if (ShowAddonSolution)
                    await DataLoaderFactory.Instance.GetLoader<AddonSolutionData>().Load(forceLoad);
                // The script-series map is also loaded when it is absent, even if forceLoad is
                // false.
                if (ScriptSeriesMapHelper.ScriptSeriesMapList == null || forceLoad)
                    await new ScriptSeriesMapHelper().LoadData(forceLoad);
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(Localization.MessageInfo.LoadInfoErrorMsg, Localization.CommonWords.ProductSeries) + ex.Message, Program.Vendor);
                return;
            }
            // Rebuilt from scratch each time, so row ids are given again from 1 and do not stay
            // tied to the same record from one load to the next.
            treeList.DataSource = BuildNodes();
            treeList.ExpandAll();
        }

        /// <summary>
        /// Does the same as LoadTreeList and returns before the load has finished.
        /// </summary>
        public void LoadProductSeries(bool forceLoad)
        {
            LoadTreeList(forceLoad);
        }

        /// <summary>
        /// Types are done first so that series can find their node. A series with no type id, or
        /// one whose type is not loaded, is left out along with its solutions. Example: if type A
        /// (id 7) sorts before type B (id 9, pid 7), they get rows 1 and 2 and B's parent_id
        /// becomes 1; a series of B then gets row 3 with parent_id 2.
        /// </summary>
        private List<ProductSerisesTreeObject> BuildNodes()
        {
            var nodes = new List<ProductSerisesTreeObject>();
            var typeNodes = new Dictionary<int, ProductSerisesTreeObject>();
            // Row ids run from 1 across every kind of row, so 0 is free to mean no parent.
            int next = 1;
            foreach (var type in ProductTypeHelper.ProductTypes.OrderBy(t => t.Index).ThenBy(t => t.priority))
                typeNodes[type.id] = new ProductSerisesTreeObject { id = next++, name = type.name, priority = type.priority, ProductType = type };
            foreach (var node in typeNodes.Values)
            {
                ProductSerisesTreeObject parent;
                // A type whose pid is not a loaded type becomes a root row with parent_id 0.
                node.parent_id = typeNodes.TryGetValue(node.ProductType.pid, out parent) ? parent.id : 0;
                nodes.Add(node);
            }
            foreach (var series in ProductSeriesHelper.ProductSeries.OrderBy(s => s.Index).ThenBy(s => s.priority))
            {
                ProductSerisesTreeObject typeNode;
                if (!series.product_type_id.HasValue || !typeNodes.TryGetValue(series.product_type_id.Value, out typeNode))
                    continue;
                var seriesNode = new ProductSerisesTreeObject { id = next++, parent_id = typeNode.id, name = series.name, priority = series.priority, ProductType = typeNode.ProductType, Series = series };
                nodes.Add(seriesNode);
                if (ShowProfileSolution)
                {
                    // Profile solutions keep the helper's order, while addon solutions below are
                    // sorted by Index.
                    foreach (var solution in ProfileSolutionHelper.ProfileSolutionDatas.Where(s => s.product_series_id == series.id))
                        nodes.Add(new ProductSerisesTreeObject { id = next++, parent_id = seriesNode.id, name = solution.solution_name, ProductType = typeNode.ProductType, Series = series, ProfileSolution = solution });
                }
                if (ShowAddonSolution)
                {
                    foreach (var solution in AddonSolutionHelper.AddonSolutionDatas.Where(s => s.series_id == series.id).OrderBy(s => s.Index))
                        nodes.Add(new ProductSerisesTreeObject { id = next++, parent_id = seriesNode.id, name = solution.solution_name, ProductType = typeNode.ProductType, Series = series, AddonSolution = solution });
                }
            }
            return nodes;
        }

        /// <summary>
        /// The node and its siblings, in their order on screen.
        /// </summary>
        private IEnumerable<TreeListNode> GetSameFloorNodes(TreeListNode node)
        {
            // Root rows have no parent node, so their siblings are the tree's top-level nodes.
            return node.ParentNode != null ? node.ParentNode.Nodes : treeList.Nodes;
        }

        /// <summary>
        /// Copies the items of the focused profile solution, to be pasted into another one.
        /// </summary>
        private void CopySolutionItems()
        {
            // Works only on a profile-solution row; a type, series or addon-solution row leaves
            // CopyItemDatas as it was.
            var data = treeList.GetDataRecordByNode(treeList.FocusedNode) as ProductSerisesTreeObject;
            if (data == null || data.ProfileSolution == null)
                return;
            var items = ProfileSolutionItemHelper.ProfileSolutionItemDatas ?? new List<ProfileSolutionItemData>();
            // Takes every item of the focused solution by profile_solution_id; when no items are
            // loaded the result is an empty list, not null.
            CopyItemDatas = items.Where(i => i.profile_solution_id == data.ProfileSolution.id).ShallowCopyEntityList();
            // Fills cc_profile from the loaded profiles where an item lacks it; it stays null when
            // no profile has that profile_id or when no profiles are loaded.
            CopyItemDatas.ForEach(i => i.cc_profile = i.cc_profile ?? ProfileDataHelper.ProfileDatas?.FirstOrDefault(p => p.id == i.profile_id));
        }

        private void CopySeries()
        {
            var data = treeList.GetDataRecordByNode(treeList.FocusedNode) as ProductSerisesTreeObject;
            // Solution rows also carry their series, so copying on a solution row copies that
            // solution's series.
            if (data != null && data.Series != null)
                _copyedProductSeriesData = data.Series;
        }
    }
}
