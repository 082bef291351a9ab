/*
 * Shows a dialog with a checkable tree of product types and product series, optionally with
 * solutions under each series, and copies held items to the checked targets by posting them to a
 * server clone endpoint. Each constructor stores the items to copy and sets one mode flag. On
 * Shown, the dialog loads product types, then product series, and then LoadTreeList builds a flat
 * list of nodes linked by id and parent_id. sbOK_Click reads the first mode flag that is set,
 * turns the checked nodes into target ids, asks for confirmation and awaits one or more Clone
 * methods. Each Clone method shows a wait indicator and posts the held list as JSON with the
 * target ids in the query string. On success it may update an in-memory cache, then sets
 * DialogResult to OK and closes the dialog; on failure it shows an error and the dialog stays
 * open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraBars.Docking2010.Views.Widget;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraLayout;
using System.Net.Http;
using Canvas.MyDrawTools;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.StyleFormatConditions;
using DevExpress.XtraGrid;
using CydeTo;
using CydeTo.DataTools;
using System.Threading.Tasks;
using System.Net.Http.Formatting;
using CydeTo.Localization;
namespace Canvas.UiTools
{
    public class CloneToDlg : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Held source lists; each Clone method posts one of them as the request body. A list that
        /// is null or empty is treated as "nothing to share" in the script branch of sbOK_Click.
        /// </summary>
        private List<OrderFormatData> currentOrderFormats;
        private List<CcHoleSetting> currentHoleSettings;
        private List<ScriptVarData> currentScriptVars;
        private List<ScriptMoneyData> currentScriptMoneys;
        private List<ScriptMoneyEnduserData> currentScriptEnduserDatas;
        private List<CCScriptAreaData> currentCCScriptAreas;
        private List<ScriptValidationData> currentScriptValidations;
        private List<ScriptCostData> currentScriptCosts;
        private List<ScriptTagData> _currentScriptTags;
        private List<ScriptSelfCheckItemData> _currentCheckItemDatas;
        private List<ScriptCommissionData> _commissionDatas;
        private List<ScriptMoneyEnduserData> _scriptMoneyEndUserDatas;
        private List<AddonSolutionItemData> _addonSolutionItemDatas;
        private List<CCGlassSolutionItem> _glassSolutionItemDatas;
        private List<AddonData> _addonDataItemDatas;
        private List<CCLockSolutionSettingData> _ccLockSolutionSettings;
        /// <summary>
        /// Sent with OpenWay in the query string of the lock solution setting endpoint. Only the
        /// lock-setting constructor sets it.
        /// </summary>
        private LeafSourceType LeafType;
        private string OpenWay;
        /// <summary>
        /// Nullable; ProductDataBinding leaves out the script whose id equals it, and while it is
        /// null no script is left out.
        /// </summary>
        private int? _scriptId;
        /// <summary>
        /// Mode flags. sbOK_Click tests them in the order addon, glass, lock item, lock setting,
        /// hole setting, and the first one that is true decides the branch. With none set, the
        /// script branch runs.
        /// </summary>
        private bool _isAddonMode;
        private bool _isGlassMode;
        private bool _isLockItemMode;
        private bool _isLockItemSettingMode;
        private bool _isHoleSettingMode;
        /// <summary>
        /// The series with this id gets no node in the tree, so it can never be checked as a
        /// target. It keeps its default of 0 unless the hole-setting constructor sets it.
        /// </summary>
        private int _seriesId;
        /// <summary>
        /// Decide whether LoadTreeList adds profile solutions or addon solutions under the series
        /// nodes. Profile solutions are tested first, so the addon branch runs only when the
        /// profile flag is false.
        /// </summary>
        private bool _showProfileSolution;
        private bool _ShowAddonSolution;

        /// <summary>
        /// Flat list that becomes treeList1's data source. Every node gets a distinct id from one
        /// counter in LoadTreeList, and parent_id is either another node's id or 0 for a root node.
        /// </summary>
        private List<ProductSerisesTreeObject> produtSeriesTree = new List<ProductSerisesTreeObject>();
        /// <summary>
        /// Maps a product type id to the tree node id it received, so that child types and series
        /// can find their parent_id.
        /// </summary>
        private Dictionary<int, int> dictIdsTypes = new Dictionary<int, int>();
        /// <summary>
        /// Maps a series id to its tree node id. Solutions use it to find their parent node, and a
        /// solution whose series has no entry is dropped.
        /// </summary>
        private Dictionary<int, int> dictIdsSeries = new Dictionary<int, int>();

        /// <summary>
        /// Lock-setting mode. The items become the POST body of CloneLockSettingItems, while
        /// leaf_type and openWay go into its query string.
        /// </summary>
        public CloneToDlg(List<CCLockSolutionSettingData> items, LeafSourceType leaf_type, String openWay)
        {
            InitializeComponent();
            this.Icon = global::Canvas.Properties.Resources.logo;
            _ccLockSolutionSettings = items;
            LeafType = leaf_type;
            OpenWay = openWay;
            _isLockItemSettingMode = true;

        }
        /// <summary>
        /// Hole-setting mode. currentSeriesId is stored as _seriesId, so the source series is left
        /// out of the tree that LoadTreeList builds.
        /// </summary>
        public CloneToDlg(List<CcHoleSetting> items,int currentSeriesId)
        {
            InitializeComponent();
            this.Icon = global::Canvas.Properties.Resources.logo;
            currentHoleSettings = items;
            _seriesId = currentSeriesId;
            _isHoleSettingMode = true;
        }
        /// <summary>
        /// Switches the parent key from the designer's f_id to parent_id, the property that
        /// ProductSerisesTreeObject uses. This must happen before LoadProductSeries binds
        /// produtSeriesTree. The DataTable built by ProductDataBinding names its parent column
        /// f_id, which matches the designer value replaced here.
        /// </summary>
        private void CloneToDlg_Shown(object sender, EventArgs e)
        {
            treeList1.ParentFieldName = "parent_id";

            LoadProductSeries();
        }
        /// <summary>
        /// 产品根目录绑定到TreeList
        /// </summary>
        /// <param name="scriptDatas"></param>
        private void ProductDataBinding(IEnumerable<ScriptData> scriptDatas)
        {
            try
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("id", Type.GetType("System.Int32"));
                dt.Columns.Add("f_id", Type.GetType("System.Int32"));
                dt.Columns.Add("name", Type.GetType("System.String"));
                dt.Columns.Add("Obj", Type.GetType("System.Object"));

                // Group rows come first, ordered by priority. A null Obj marks a row as a group,
                // while script rows carry their ScriptData.
                foreach (var item in ScriptGroupDataHelper.ScriptGroupDatas.OrderBy(x => x.priority))
                {
                    DataRow row = dt.NewRow();
                    row["id"] = item.id;
                    row["f_id"] = item.f_id;
                    row["name"] = item.name;
                    row["Obj"] = null;
                    dt.Rows.Add(row);
                }

                foreach (var item in scriptDatas.OrderBy(x=>x.priority))
                {
                    // Leaves out the source script so it cannot be picked as its own target.
                    if (item.id != _scriptId)
                    {
                        // A script with no group_id gets no row at all, so only grouped scripts
                        // can be checked.
                        if (item.group_id.HasValue)
                        {
                            DataRow row = dt.NewRow();
                            row["id"] = -item.id;
                            row["f_id"] = item.group_id.HasValue ? item.group_id.Value : -1;
                            row["name"] = item.name;
                            row["Obj"] = item;
                            dt.Rows.Add(row);
                        }
                    }
                }

                // ExpandToLevel(0) expands only the top level of groups after binding.
                treeList1.DataSource = dt;
                treeList1.ExpandToLevel(0);
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(String.Format(MessageInfo.LoadErrorMsg, CommonWords.ProductDataBinding), Program.Vendor);
            }
        }
        /// <summary>
        /// 加载系统数据
        /// </summary>
        /// <param name="forceloading"></param>
        public async void LoadProductSeries(bool forceloading = false)
        {
            //型材产品类型
            var productTypeHelper = new ProductTypeHelper();
            productTypeHelper.OnErrorOccurred += (ex) => 
            { DevExpress.XtraEditors.XtraMessageBox.Show(String.Format(MessageInfo.LoadErrorMsg, CommonWords.ProductType)+ex, Program.Vendor); return; };
            // The series helper is created and started only after product types have finished
            // loading. forceloading is passed on to both helpers and to LoadTreeList.
            productTypeHelper.OnLoadDataCompleted += async () =>
             {
                 //型材产品系列
                 var productSeriesHelper = new ProductSeriesHelper();
                 productSeriesHelper.OnErrorOccurred += (ex) => {  DevExpress.XtraEditors.XtraMessageBox.Show(String.Format(MessageInfo.LoadErrorMsg, CommonWords.ProductSeries) + ex, Program.Vendor); return; };
                 productSeriesHelper.OnLoadDataCompleted += () => LoadTreeList(forceloading);
                 await productSeriesHelper.LoadData(forceloading);
             };
            await productTypeHelper.LoadData(forceloading);
        }

        /// <summary>
        /// 加载产品目录和产品
        /// </summary>
        /// <param name="forceloading"></param>
        public async void LoadTreeList(bool forceloading=false)
        {
            // Both maps and the node list are cleared first, so repeated calls do not keep stale
            // node ids.
            dictIdsTypes.Clear();
            dictIdsSeries.Clear();
            produtSeriesTree.Clear();
            treeList1.CollapseAll();


            // Focuses the first existing node before the rebuild; when there are no nodes,
            // FirstOrDefault gives null.
            treeList1.FocusedNode =  treeList1.Nodes.FirstOrDefault();

            int nodeId = 1;

            //加载型材产品类型
            #region productTypeHelper
            await DataLoaderFactory.Instance.ProductType.Load();
            // If the loader's Items is null, an empty list is used, so no type nodes are built.
            var productTypes = DataLoaderFactory.Instance.ProductType.Items ?? new List<ProductType>();
            // Sorting by pid and then priority decides which parent types are already in
            // dictIdsTypes when their children are reached. A type whose parent is not yet mapped
            // gets parent_id 0 and appears at root level.
            productTypes.OrderBy(p => p.pid).ThenBy(o => o.priority).ToList().ForEach(prodType =>
            {

                var series = ProductSeriesHelper.ProductSeries.Where(s => s.product_type_id == prodType.id).ToList();
                var types = productTypes.Where(s => s.pid == prodType.id).ToList();
                // Leaves out a type whose series are all library series and which has no child
                // types. Because All returns true on an empty set, a type with no series and no
                // child types is also left out.
                if (series.All(s => s.is_library) && !types.Any())
                {
                    return;
                }
                produtSeriesTree.Add(new ProductSerisesTreeObject()
                {
                    id = nodeId,
                    parent_id = dictIdsTypes.ContainsKey(prodType.pid) ? dictIdsTypes[prodType.pid] : 0,
                    name = prodType.name,
                    english=prodType.english,
                    priority = prodType.priority.HasValue ? prodType.priority.Value : 0,
                    ProductType = prodType,
                    Series = null,
                });
                // Only the first node built for a type id is recorded, so later duplicates cannot
                // reassign the parent that child nodes use.
                if (!dictIdsTypes.ContainsKey(prodType.id))
                {
                    dictIdsTypes.Add(prodType.id, nodeId);
                }
                nodeId++; //同一级次的目录不能有重复值
            });
            #endregion

            //加载型材系列
            foreach (var series in ProductSeriesHelper.ProductSeries.OrderBy(p => p.priority))
            {
                //型材库系列不列入
                if (series.is_library) continue;
                // A series whose product type is not among the loaded types gets no node.
                var ptype = productTypes.Where(pt => pt.id == series.product_type_id).SingleOrDefault();
                if (ptype != null)
                {
                    // Leaves out the source series stored in _seriesId.
                    if (_seriesId != series.id)
                    {   
                        // The dictIdsTypes lookup cannot miss here. A type is skipped above only
                        // when all of its series are library series or it has none, and this
                        // series is a non-library series of that type.
                        produtSeriesTree.Add(new ProductSerisesTreeObject()
                        {
                            id = nodeId,
                            parent_id = dictIdsTypes[ptype.id],
                            name = series.is_library ? series.name + "(型材库)" : series.name,
                            english = series.is_library ? series.english + "(Profile Library)" : series.english,
                            priority = series.priority,
                            ProductType = ptype,
                            Series = series,
                        });
                        // Only the first node per series id is recorded, and solution nodes attach
                        // to that node.
                        if (!dictIdsSeries.ContainsKey(series.id))
                        {
                            dictIdsSeries.Add(series.id, nodeId);
                        }
                        nodeId++; //同一级次的目录不能有重复值
                    }
                   
                }
            }

            //加载型材方案
            if (_showProfileSolution)
            {
                // The tree is rebound only inside the completion handler, so it shows the previous
                // data until profile solutions arrive. If loading fails, only the error message
                // appears and the tree is not rebound.
                var profileSolitionHelper = new ProfileSolutionHelper();
                profileSolitionHelper.OnErrorOccurred += (ex) => { DevExpress.XtraEditors.XtraMessageBox.Show(String.Format(MessageInfo.LoadErrorMsg, CommonWords.ProfileSolution) + ex, Program.Vendor); return; };
                profileSolitionHelper.OnLoadDataCompleted += () =>
                {
                    foreach (var solution in ProfileSolutionHelper.ProfileSolutionDatas)
                    {
                        // Each solution's series must exist and must not be a library series.
                        var series = ProductSeriesHelper.ProductSeries.Where(p => p.id == solution.series_id).SingleOrDefault();
                        if (series != null && !series.is_library)
                        {
                            // A null series_id is looked up as 0. A solution whose series has no
                            // node, such as the excluded source series, is skipped, as is a
                            // solution with an empty name.
                            if (dictIdsSeries.ContainsKey(solution.series_id ?? 0))
                            {
                                if (string.IsNullOrEmpty(solution.solution_name)) continue;
                                produtSeriesTree.Add(new ProductSerisesTreeObject()
                                {
                                    id = nodeId,
                                    parent_id = dictIdsSeries[solution.series_id ?? 0],
                                    name = solution.solution_name,
                                    priority = 0,
                                    ProductType = null,
                                    Series = series,
                                    ProfileSolution = solution,
                                });
                                nodeId++;
                            }

                        }
                    }

                    // RefreshDataSource is needed because the same list instance may already be
                    // the data source, in which case reassigning it alone would not show the new
                    // nodes.
                    treeList1.DataSource = produtSeriesTree;
                    treeList1.RefreshDataSource();
                };
                await profileSolitionHelper.LoadData(forceloading);

            }
            else if(_ShowAddonSolution)
            {
                // Same flow as the profile branch, except that solutions are ordered by priority
                // and nodes carry AddonSolution instead of ProfileSolution.
                var addonSolitionHelper = new AddonSolutionHelper();
                addonSolitionHelper.OnErrorOccurred += (ex) => { DevExpress.XtraEditors.XtraMessageBox.Show(String.Format(MessageInfo.LoadErrorMsg, CommonWords.AddonSolution) + ex, Program.Vendor); return; };
                addonSolitionHelper.OnLoadDataCompleted += () =>
                {
                    // Like the profile branch, solutions whose series is not in the tree are left
                    // out, for example the hidden source series.
                    foreach (var solution in AddonSolutionHelper.AddonSolutionDatas.OrderBy(a => a.priority))
                    {
                        var series = ProductSeriesHelper.ProductSeries.Where(p => p.id == solution.series_id).SingleOrDefault();
                        if (series != null && !series.is_library)
                        {
                            if (string.IsNullOrEmpty(solution.solution_name))
                            {
                                continue;
                            }
                            if (!dictIdsSeries.ContainsKey(solution.series_id)) continue;
                            // Skips adding a node when a node with the current counter value
                            // already exists. nodeId only grows, so that check only matters if
                            // produtSeriesTree already holds higher ids.
                            var nodeExists = produtSeriesTree.Any(p => p.id == nodeId);
                            if (nodeExists) continue;
                            produtSeriesTree.Add(new ProductSerisesTreeObject()
                            {
                                id = nodeId,
                                parent_id = dictIdsSeries[solution.series_id],
                                name = solution.solution_name,
                                priority = 0,
                                ProductType = null,
                                Series = series,
                                ProfileSolution = null,
                                AddonSolution = solution
                            });
                            nodeId++;
                        }
                    }
                    treeList1.DataSource = produtSeriesTree;
                    treeList1.RefreshDataSource();
                };
                await addonSolitionHelper.LoadData(forceloading);
            }
            else
            {
                // In the US language setting, the first column shows the english field instead of
                // name. This switch is made only in this branch.
                if (Program.LanguageIsUS)
                {
                    treeList1.Columns[0].FieldName = "english";
                }
                treeList1.DataSource = produtSeriesTree;
                treeList1.RefreshDataSource();
            }
        }
        /// <summary>
        /// Each non-script branch follows the same steps: collect checked nodes whose record
        /// carries the needed object, alert and stop if there are none, ask for OK/Cancel, then
        /// pass the ids to one Clone method. Because recursive node checking is on, checking a type
        /// node also checks every node below it. Type nodes have a null Series, so they are
        /// filtered out.
        /// </summary>
        private async void sbOK_Click(object sender, EventArgs e)
        {
            if (_isAddonMode)
            {
                // Only nodes that carry an AddonSolution count in this mode, so the ids sent are
                // addon solution ids, not series ids.
                List<TreeListNode> checkedNodes = treeList1.GetAllCheckedNodes().ToList();
                List<AddonSolutionData> add_slution_datas = new List<AddonSolutionData>();
                checkedNodes.ForEach(o => 
                {
                    ProductSerisesTreeObject item = treeList1.GetDataRecordByNode(o) as ProductSerisesTreeObject;
                    if (item != null && item.AddonSolution != null)
                    {
                        add_slution_datas.Add(item.AddonSolution);
                    }
                });

                if (add_slution_datas.Count == 0)
                {
                    XWidgets.XAlertControl.Alert(this, "请选择具体方案", "", XWidgets.XAlertPos.Center);
                    return;
                }
                // Pressing Cancel returns before any request is sent.
                if (XtraMessageBox.Show("确定共享组件至目标目录？", Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;
                var addon_slution_ids = new List<int>();
                foreach (var o in add_slution_datas)
                {
                    addon_slution_ids.Add(o.id);
                }
                await CloneAddonItems(addon_slution_ids);
            }
            else if(_isGlassMode)
            {
                // Glass mode sends the ids of the checked series to the glass solution clone
                // endpoint.
                List<TreeListNode> checkedNodes = treeList1.GetAllCheckedNodes().ToList();
                List<ProductSeriesData> product_series_datas = new List<ProductSeriesData>();
                checkedNodes.ForEach(o =>
                {
                    ProductSerisesTreeObject item = treeList1.GetDataRecordByNode(o) as ProductSerisesTreeObject;
                    if (item != null && item.Series != null)
                    {
                        product_series_datas.Add(item.Series);
                    }
                });

                if (product_series_datas.Count == 0)
                {
                    XWidgets.XAlertControl.Alert(this, "请选择系列", "", XWidgets.XAlertPos.Center);
                    return;
                }
                if (XtraMessageBox.Show("确定共享玻璃至目标系列？", Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;
                var product_series_ids = new List<int>();
                foreach (var o in product_series_datas)
                {
                    product_series_ids.Add(o.id);
                }
                await CloneGlassItems(product_series_ids);
            }
            else if(_isLockItemMode)
            {
                // Lock-item mode sends series ids. The body is built inside CloneLockItems from
                // _addonDataItemDatas.
                List<TreeListNode> checkedNodes = treeList1.GetAllCheckedNodes().ToList();
                List<ProductSeriesData> product_series_datas = new List<ProductSeriesData>();
                checkedNodes.ForEach(o =>
                {
                    ProductSerisesTreeObject item = treeList1.GetDataRecordByNode(o) as ProductSerisesTreeObject;
                    if (item != null && item.Series != null)
                    {
                        product_series_datas.Add(item.Series);
                    }
                });

                if (product_series_datas.Count == 0)
                {
                    XWidgets.XAlertControl.Alert(this, "请选择系列", "", XWidgets.XAlertPos.Center);
                    return;
                }
                if (XtraMessageBox.Show("确定共享锁具至目标系列？", Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;
                var product_series_ids = new List<int>();
                foreach (var o in product_series_datas)
                {
                    product_series_ids.Add(o.id);
                }
                await CloneLockItems(product_series_ids);
            }
            else if(_isLockItemSettingMode)
            {
                // Lock-setting mode sends series ids together with the OpenWay and LeafType given
                // to the constructor.
                List<TreeListNode> checkedNodes = treeList1.GetAllCheckedNodes().ToList();
                List<ProductSeriesData> product_series_datas = new List<ProductSeriesData>();
                checkedNodes.ForEach(o =>
                {
                    ProductSerisesTreeObject item = treeList1.GetDataRecordByNode(o) as ProductSerisesTreeObject;
                    if (item != null && item.Series != null)
                    {
                        product_series_datas.Add(item.Series);
                    }
                });

                if (product_series_datas.Count == 0)
                {
                    XWidgets.XAlertControl.Alert(this, "请选择系列", "", XWidgets.XAlertPos.Center);
                    return;
                }
                if (XtraMessageBox.Show("确定共享锁具方案设置至目标系列？", Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;
                var product_series_ids = new List<int>();
                foreach (var o in product_series_datas)
                {
                    product_series_ids.Add(o.id);
                }
                await CloneLockSettingItems(product_series_ids);
            }
            else if(_isHoleSettingMode)
            {
                // Hole-setting mode sends series ids. The source series cannot be among them
                // because it has no node.
                List<TreeListNode> checkedNodes = treeList1.GetAllCheckedNodes().ToList();
                List<ProductSeriesData> product_series_datas = new List<ProductSeriesData>();
                checkedNodes.ForEach(o =>
                {
                    ProductSerisesTreeObject item = treeList1.GetDataRecordByNode(o) as ProductSerisesTreeObject;
                    if (item != null && item.Series != null)
                    {
                        product_series_datas.Add(item.Series);
                    }
                });

                if (product_series_datas.Count == 0)
                {
                    XWidgets.XAlertControl.Alert(this, "请选择系列", "", XWidgets.XAlertPos.Center);
                    return;
                }
                if (XtraMessageBox.Show("确定共享打孔方案至目标系列？", Program.Vendor, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;
                var product_series_ids = new List<int>();
                foreach (var o in product_series_datas)
                {
                    product_series_ids.Add(o.id);
                }
                await CloneHoleSetting(product_series_ids);
            }
            else
            {
                // Script mode reads the "id" cell of each checked node. Positive ids are groups
                // and are skipped, and negating a script row's id gives back the script id. For
                // example, a row with id -12 adds 12.
                List<TreeListNode> checkedNodes = treeList1.GetAllCheckedNodes();
                List<int> scriptIds = new List<int>();
                foreach (TreeListNode item in checkedNodes)
                {
                    int id = Convert.ToInt32(item["id"]);
                    if (id > 0)
                        continue;
                    scriptIds.Add(-id);

                }
                if (scriptIds.Count == 0)
                {
                    XWidgets.XAlertControl.Alert(this, "请选择产品后再进行共享！", "提醒", XWidgets.XAlertPos.Center);
                    return;
                }
                //执行共享操作

                if (_currentScriptTags != null && _currentScriptTags.Count > 0)
                {
                    await CloneScriptTags(scriptIds);
                }
                if (currentOrderFormats != null && currentOrderFormats.Count > 0)
                {
                    await CloneOrderFormat(scriptIds);
                }
                if (currentScriptVars != null && currentScriptVars.Count > 0)
                {
                    await CloneScriptVar(scriptIds);
                }
                if (currentScriptMoneys != null && currentScriptMoneys.Count > 0)
                {
                    await CloneScriptMoney(scriptIds);
                }
                if (currentCCScriptAreas != null && currentCCScriptAreas.Count > 0)
                {
                    await CloneCCScriptArea(scriptIds);
                }
                if (currentScriptValidations != null && currentScriptValidations.Count > 0)
                {
                    await CloneCCScriptValidation(scriptIds);
                }
                if (currentScriptCosts != null && currentScriptCosts.Count > 0)
                {
                    await CloneScriptCost(scriptIds);
                }
                if (_currentCheckItemDatas != null && _currentCheckItemDatas.Count>0)
                {
                    await CloneScriptSelfCheckItem(scriptIds);
                }
                if (_commissionDatas != null && _commissionDatas.Count > 0)
                {
                    await CloneScriptCommission(scriptIds);
                }

                if (_scriptMoneyEndUserDatas != null && _scriptMoneyEndUserDatas.Count > 0)
                {
                    await CloneScriptMoneyEndUser(scriptIds);
                }
            }
        }

        /// <summary>
        /// Shared pattern of the Clone methods: start the wait indicator, take a client from
        /// MyHttpClient inside a using block so it is disposed afterwards, and join the ids with
        /// commas into the query string. For example, [3, 8] gives
        /// "api/ScriptTag/CloneScriptTag?ids=3,8". The held list is posted as JSON, and
        /// EnsureSuccessStatusCode throws on a non-success status, which sends control to the catch
        /// block. The wait indicator is stopped on both paths.
        /// </summary>
        private async Task CloneScriptTags(List<int> scriptIds)
        {
            try
            {
                CydeTo.WaitHelper.StartWaiting(this);
                using (var client = CydeTo.MyHttpClient.GetHttpClient())
                {
                    string ids = string.Join(",", scriptIds);
                    string apiString = string.Format("api/ScriptTag/CloneScriptTag?ids={0}", ids);
                    HttpResponseMessage response = await client.PostAsJsonAsync(apiString, _currentScriptTags);
                    response.EnsureSuccessStatusCode();
                    CydeTo.WaitHelper.StopWaiting();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    XWidgets.XAlertControl.Alert(this, string.Format(MessageInfo.SuccessInfo, CommonWords.Clone), "", XWidgets.XAlertPos.Center);
                }
            }
            catch (Exception)
            {
                CydeTo.WaitHelper.StopWaiting();
                XtraMessageBox.Show(String.Format(MessageInfo.ErrorInfo, CommonWords.Clone), Program.Vendor);
            }
        }
        /// <summary>
        /// Same pattern as CloneScriptTags, posting currentOrderFormats to the order-format clone
        /// endpoint.
        /// </summary>
        private async Task CloneOrderFormat(List<int> scriptIds)
        {
            try
            {
                CydeTo.WaitHelper.StartWaiting(this);
                using (var client = CydeTo.MyHttpClient.GetHttpClient())
                {
                    string ids = string.Join(",", scriptIds);
                    string apiString = string.Format("api/OrderForm/CloneOrderFormat?ids={0}", ids);
                    HttpResponseMessage response = await client.PostAsJsonAsync(apiString, currentOrderFormats);
                    response.EnsureSuccessStatusCode();
                    CydeTo.WaitHelper.StopWaiting();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    XWidgets.XAlertControl.Alert(this, string.Format(MessageInfo.SuccessInfo, CommonWords.Clone), "", XWidgets.XAlertPos.Center);
                }
            }
            catch (Exception)
            {
                CydeTo.WaitHelper.StopWaiting();
                XtraMessageBox.Show(String.Format(MessageInfo.ErrorInfo, CommonWords.Clone), Program.Vendor);
            }
        }
        /// <summary>
        /// Same pattern, posting currentScriptVars to the script variable clone endpoint.
        /// </summary>
        private async Task CloneScriptVar(List<int> scriptIds)
        {
            try
            {
                CydeTo.WaitHelper.StartWaiting(this);
                using (var client = CydeTo.MyHttpClient.GetHttpClient())
                {
                    string ids = string.Join(",", scriptIds);
                    string apiString = string.Format("api/ScriptVar/CloneScriptVar?ids={0}", ids);
                    HttpResponseMessage response = await client.PostAsJsonAsync(apiString, currentScriptVars);
                    response.EnsureSuccessStatusCode();
                    CydeTo.WaitHelper.StopWaiting();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    XWidgets.XAlertControl.Alert(this, string.Format(MessageInfo.SuccessInfo, CommonWords.Clone), "", XWidgets.XAlertPos.Center);
                }
            }
            catch (Exception)
            {
                CydeTo.WaitHelper.StopWaiting();
                XtraMessageBox.Show(String.Format(MessageInfo.ErrorInfo, CommonWords.Clone), Program.Vendor);
            }
        }
        /// <summary>
        /// Same pattern, posting currentScriptMoneys to the script money clone endpoint.
        /// </summary>
        private async Task CloneScriptMoney(List<int> scriptIds)
        {
            try
            {
                CydeTo.WaitHelper.StartWaiting(this);
                using (var client = CydeTo.MyHttpClient.GetHttpClient())
                {
                    string ids = string.Join(",", scriptIds);
                    string apiString = string.Format("api/ScriptMoney/CloneScriptMoney?ids={0}", ids);
                    HttpResponseMessage response = await client.PostAsJsonAsync(apiString, currentScriptMoneys);
                    response.EnsureSuccessStatusCode();
                    CydeTo.WaitHelper.StopWaiting();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    XWidgets.XAlertControl.Alert(this, string.Format(MessageInfo.SuccessInfo, CommonWords.Clone), "", XWidgets.XAlertPos.Center);
                }
            }
            catch (Exception)
            {
                CydeTo.WaitHelper.StopWaiting();
                XtraMessageBox.Show(String.Format(MessageInfo.ErrorInfo, CommonWords.Clone), Program.Vendor);
            }
        }
        /// <summary>
        /// Posts the held addon solution items to every checked addon solution. The response body
        /// is read as the list of created items.
        /// </summary>
        private async Task CloneAddonItems(List<int> Ids)
        {
            try
            {
                CydeTo.WaitHelper.StartWaiting(this);
                using (var client = CydeTo.MyHttpClient.GetHttpClient())
                {
                    string ids = string.Join(",", Ids);
                    string apiString = string.Format("api/CCAddonSolutionItem/CloneAddonSolutionItem?ids={0}", ids);
                    HttpResponseMessage response = await client.PostAsJsonAsync(apiString, _addonSolutionItemDatas);
                    response.EnsureSuccessStatusCode();
                    // ReadAsAsync comes from System.Net.Http.Formatting and deserializes the body
                    // using the content's media type.
                    var addonitemdata = await response.Content.ReadAsAsync<List<AddonSolutionItemData>>();
                    List<AddonSolutionItemData> addonitems = addonitemdata;
                    // Each returned item is appended to the static AddonSolutionItemHelper list,
                    // so the in-memory cache holds the new items without a reload.
                    addonitems.ForEach(o => 
                    {
                        CydeTo.DataTools.AddonSolutionItemHelper.AddonSolutionItemDatas.Add(o);
                    });
                    CydeTo.WaitHelper.StopWaiting();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    XWidgets.XAlertControl.Alert(this, string.Format(MessageInfo.SuccessInfo, CommonWords.Clone), "", XWidgets.XAlertPos.Center);
                }
            }
            catch (Exception)
            {
                CydeTo.WaitHelper.StopWaiting();
                XtraMessageBox.Show(String.Format(MessageInfo.ErrorInfo, CommonWords.Clone), Program.Vendor);
            }
        }
        /// <summary>
        /// Posts the held glass solution items to every checked series and caches the items the
        /// server returns.
        /// </summary>
        private async Task CloneGlassItems(List<int> Ids)
        {
            try
            {
                CydeTo.WaitHelper.StartWaiting(this);
                using (var client = CydeTo.MyHttpClient.GetHttpClient())
                {
                    string ids = string.Join(",", Ids);
                    string apiString = string.Format("api/CCGlassSolutionItem/CloneGlassSolutionItem?ids={0}", ids);
                    HttpResponseMessage response = await client.PostAsJsonAsync(apiString, _glassSolutionItemDatas);
                    response.EnsureSuccessStatusCode();
                    var glassitemdata = await response.Content.ReadAsAsync<List<CCGlassSolutionItem>>();
                    List<CCGlassSolutionItem> glassitems = glassitemdata;
                    glassitems.ForEach(o =>
                    {
                        // Attaches the glass record whose id matches glass_id from
                        // GlassDataHelper.GlassDatas before caching; if no glass matches, cc_glass
                        // is null.
                        o.cc_glass = GlassDataHelper.GlassDatas.FirstOrDefault(g => g.id == o.glass_id);
                        CydeTo.DataTools.CCGlassSolutionItemHelper.CCGlassSolutionItems.Add(o);
                    });
                    CydeTo.WaitHelper.StopWaiting();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    XWidgets.XAlertControl.Alert(this, string.Format(MessageInfo.SuccessInfo, CommonWords.Clone), "", XWidgets.XAlertPos.Center);
                }
            }
            catch (Exception)
            {
                CydeTo.WaitHelper.StopWaiting();
                XtraMessageBox.Show(String.Format(MessageInfo.ErrorInfo, CommonWords.Clone), Program.Vendor);
            }

        }
        /// <summary>
        /// Builds the request body from _addonDataItemDatas rather than posting a held item list.
        /// When that list is null or empty, no request is made: the wait indicator stops and the
        /// dialog stays open without a message.
        /// </summary>
        private async Task CloneLockItems(List<int> Ids)
        {
            try
            {
                CydeTo.WaitHelper.StartWaiting(this);
                using (var client = CydeTo.MyHttpClient.GetHttpClient())
                {
                    if (_addonDataItemDatas != null && _addonDataItemDatas.Count != 0)
                    {
                        // If any addon has an empty name, the whole operation stops with a "not
                        // null" message before any request is sent.
                        if (_addonDataItemDatas.Any(o => string.IsNullOrEmpty(o.name)))
                        {
                            CydeTo.WaitHelper.StopWaiting();
                            XtraMessageBox.Show(String.Format(MessageInfo.NotNullText, CommonWords.AddonName), Program.Vendor);
                            return;
                        }
                        List<CCLockSolutionItem> lockSolutionItems = new List<CCLockSolutionItem>();
                        // Creates one lock solution item per addon, carrying only that addon's id
                        // as addon_id.
                        _addonDataItemDatas.ForEach(o =>
                        {
                            lockSolutionItems.Add(new CCLockSolutionItem()
                            {
                                id = -1,
                                addon_id = o.id
                            });
                        });
                        string ids = string.Join(",", Ids);
                        string apiString = string.Format("api/CCLockSolutionItem/CloneLockSolutionItem?ids={0}", ids);
                        HttpResponseMessage response = await client.PostAsJsonAsync(apiString, lockSolutionItems);
                        response.EnsureSuccessStatusCode();
                        var lockitemdata = await response.Content.ReadAsAsync<List<CCLockSolutionItem>>();
                        List<CCLockSolutionItem> lockitems = lockitemdata;
                        // Appends the returned items to the CCLockSolutionItem loader's Items, so
                        // later readers of that loader see them.
                        DataLoaderFactory.Instance.GetLoader<CCLockSolutionItem>().Items.AddRange(lockitems);
                        CydeTo.WaitHelper.StopWaiting();
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                        XWidgets.XAlertControl.Alert(this, string.Format(MessageInfo.SuccessInfo, CommonWords.Clone), "", XWidgets.XAlertPos.Center);
                    }
                    else
                    {
                        CydeTo.WaitHelper.StopWaiting();
                    }
                }
            }
            catch (Exception)
            {
                CydeTo.WaitHelper.StopWaiting();
                XtraMessageBox.Show(String.Format(MessageInfo.ErrorInfo, CommonWords.Clone), Program.Vendor);
            }

        }
        /// <summary>
        /// Posts _ccLockSolutionSettings with the open way and leaf type in the query string. The
        /// enum is written by its ToString form, so the query reads as
        /// ids=5,9&amp;openWay=&lt;OpenWay&gt;&amp;leafType=&lt;enum name&gt;. The returned lock
        /// solution items are appended to the same loader cache as in CloneLockItems.
        /// </summary>
        private async Task CloneLockSettingItems(List<int> Ids)
        {
            try
            {
                CydeTo.WaitHelper.StartWaiting(this);
                using (var client = CydeTo.MyHttpClient.GetHttpClient())
                {
                    string ids = string.Join(",", Ids);
                    string apiString = string.Format("api/CCLockSolutionItem/CloneLockSolutionSettingItem?ids={0}&openWay={1}&leafType={2}", ids,OpenWay,LeafType);
                    HttpResponseMessage response = await client.PostAsJsonAsync(apiString, _ccLockSolutionSettings);
                    response.EnsureSuccessStatusCode();
                    var lockitemdata = await response.Content.ReadAsAsync<List<CCLockSolutionItem>>();
                    List<CCLockSolutionItem> lockitems = lockitemdata;
                    DataLoaderFactory.Instance.GetLoader<CCLockSolutionItem>().Items.AddRange(lockitems);
                    CydeTo.WaitHelper.StopWaiting();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    XWidgets.XAlertControl.Alert(this, string.Format(MessageInfo.SuccessInfo, CommonWords.Clone), "", XWidgets.XAlertPos.Center);

                }
            }
            catch (Exception)
            {
                CydeTo.WaitHelper.StopWaiting();
                XtraMessageBox.Show(String.Format(MessageInfo.ErrorInfo, CommonWords.Clone), Program.Vendor);
            }

        }

        /// <summary>
        /// Posts the held hole settings to every checked series. Instead of merging the response,
        /// it forces a full reload of the CcHoleSetting loader. The wait indicator stays up until
        /// that reload finishes, and a reload failure also lands in the catch block.
        /// </summary>
        private async Task CloneHoleSetting(List<int> Ids)
        {
            try
            {
                CydeTo.WaitHelper.StartWaiting(this);
                using (var client = CydeTo.MyHttpClient.GetHttpClient())
                {
                    string ids = string.Join(",", Ids);
                    string apiString = string.Format("api/CCHoleSetting/CloneHoleSetting?ids={0}", ids);
                    HttpResponseMessage response = await client.PostAsJsonAsync(apiString,currentHoleSettings);
                    response.EnsureSuccessStatusCode();
                    await DataLoaderFactory.Instance.GetLoader<CcHoleSetting>().Load(true);
                    CydeTo.WaitHelper.StopWaiting();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    XWidgets.XAlertControl.Alert(this, string.Format(MessageInfo.SuccessInfo, CommonWords.Clone), "", XWidgets.XAlertPos.Center);
                }
            }
            catch (Exception ex)
            {
                CydeTo.WaitHelper.StopWaiting();
                XtraMessageBox.Show(String.Format(MessageInfo.ErrorInfo, CommonWords.Clone), Program.Vendor);
            }

        }
        /// <summary>
        /// Same pattern as CloneScriptTags, posting currentCCScriptAreas to the script area clone
        /// endpoint.
        /// </summary>
        private async Task CloneCCScriptArea(List<int> scriptIds)
        {
            try
            {
                CydeTo.WaitHelper.StartWaiting(this);
                using (var client = CydeTo.MyHttpClient.GetHttpClient())
                {
                    string ids = string.Join(",", scriptIds);
                    string apiString = string.Format("api/CCScriptArea/CloneCCScriptArea?ids={0}", ids);
                    HttpResponseMessage response = await client.PostAsJsonAsync(apiString, currentCCScriptAreas);
                    response.EnsureSuccessStatusCode();
                    CydeTo.WaitHelper.StopWaiting();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    XWidgets.XAlertControl.Alert(this, string.Format(MessageInfo.SuccessInfo, CommonWords.Clone), "", XWidgets.XAlertPos.Center);
                }
            }
            catch (Exception)
            {
                CydeTo.WaitHelper.StopWaiting();
                XtraMessageBox.Show(String.Format(MessageInfo.ErrorInfo, CommonWords.Clone), Program.Vendor);
            }
        }
        /// <summary>
        /// Same pattern, posting currentScriptValidations to the script validation clone endpoint.
        /// </summary>
        private async Task CloneCCScriptValidation(List<int> scriptIds)
        {
            try
            {
                CydeTo.WaitHelper.StartWaiting(this);
                using (var client = CydeTo.MyHttpClient.GetHttpClient())
                {
                    string ids = string.Join(",", scriptIds);
                    string apiString = string.Format("api/ScriptValidation/CloneScriptValidation?ids={0}", ids);
                    HttpResponseMessage response = await client.PostAsJsonAsync(apiString, currentScriptValidations);
                    response.EnsureSuccessStatusCode();
                    CydeTo.WaitHelper.StopWaiting();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    XWidgets.XAlertControl.Alert(this, string.Format(MessageInfo.SuccessInfo, CommonWords.Clone), "", XWidgets.XAlertPos.Center);
                }
            }
            catch (Exception)
            {
                CydeTo.WaitHelper.StopWaiting();
                XtraMessageBox.Show(String.Format(MessageInfo.ErrorInfo, CommonWords.Clone), Program.Vendor);
            }
        }
        /// <summary>
        /// Same pattern, posting currentScriptCosts to the script cost clone endpoint.
        /// </summary>
        private async Task CloneScriptCost(List<int> scriptIds)
        {
            try
            {
                CydeTo.WaitHelper.StartWaiting(this);
                using (var client = CydeTo.MyHttpClient.GetHttpClient())
                {
                    string ids = string.Join(",", scriptIds);
                    string apiString = string.Format("api/ScriptCost/CloneScriptCost?ids={0}", ids);
                    HttpResponseMessage response = await client.PostAsJsonAsync(apiString, currentScriptCosts);
                    response.EnsureSuccessStatusCode();
                    CydeTo.WaitHelper.StopWaiting();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    XWidgets.XAlertControl.Alert(this, string.Format(MessageInfo.SuccessInfo, CommonWords.Clone), "", XWidgets.XAlertPos.Center);
                }
            }
            catch (Exception)
            {
                CydeTo.WaitHelper.StopWaiting();
                XtraMessageBox.Show(String.Format(MessageInfo.ErrorInfo, CommonWords.Clone), Program.Vendor);
            }
        }
        /// <summary>
        /// Same pattern, posting _currentCheckItemDatas to the self-check item clone endpoint.
        /// </summary>
        private async Task CloneScriptSelfCheckItem(List<int> scriptIds)
        {
            try
            {
                CydeTo.WaitHelper.StartWaiting(this);
                using (var client = CydeTo.MyHttpClient.GetHttpClient())
                {
                    string ids = string.Join(",", scriptIds);
                    string apiString = string.Format("api/ScriptSelfCheckItem/CloneScriptSelfCheckItem?ids={0}", ids);
                    HttpResponseMessage response = await client.PostAsJsonAsync(apiString, _currentCheckItemDatas);
                    response.EnsureSuccessStatusCode();
                    CydeTo.WaitHelper.StopWaiting();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    XWidgets.XAlertControl.Alert(this, string.Format(MessageInfo.SuccessInfo, CommonWords.Clone), "", XWidgets.XAlertPos.Center);
                }
            }
            catch (Exception)
            {
                CydeTo.WaitHelper.StopWaiting();
                XtraMessageBox.Show(String.Format(MessageInfo.ErrorInfo, CommonWords.Clone), Program.Vendor);
            }
        }
        /// <summary>
        /// Same pattern, posting _commissionDatas. Its success and error messages are fixed strings
        /// rather than MessageInfo formats.
        /// </summary>
        private async Task CloneScriptCommission(List<int> scriptIds)
        {
            try
            {
                CydeTo.WaitHelper.StartWaiting(this);
                using (var client = CydeTo.MyHttpClient.GetHttpClient())
                {
                    string ids = string.Join(",", scriptIds);
                    string apiString = string.Format("api/CCScriptCommission/CloneScriptCommission?ids={0}", ids);
                    HttpResponseMessage response = await client.PostAsJsonAsync(apiString, _commissionDatas);
                    response.EnsureSuccessStatusCode();
                    CydeTo.WaitHelper.StopWaiting();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    XWidgets.XAlertControl.Alert(this, "提成公式共享成功！", "", XWidgets.XAlertPos.Center);
                }
            }
            catch (Exception ex)
            {
                CydeTo.WaitHelper.StopWaiting();
                XtraMessageBox.Show("订单检查项共享出错", Program.Vendor);
            }

        }

        /// <summary>
        /// Posts _scriptMoneyEndUserDatas to every checked script, then calls Remove on
        /// ScriptInfoDataHelper.ScriptInfoDatas with each target script id. The removal is skipped
        /// when that collection is null or empty.
        /// </summary>
        private async Task CloneScriptMoneyEndUser(List<int> scriptIds)
        {
            try
            {
                CydeTo.WaitHelper.StartWaiting(this);
                using (var client = CydeTo.MyHttpClient.GetHttpClient())
                {
                    string ids = string.Join(",", scriptIds);
                    string apiString = string.Format("api/ScriptMoneyEnduser/CloneScriptMoneyEndUser?ids={0}", ids);
                    HttpResponseMessage response = await client.PostAsJsonAsync(apiString, _scriptMoneyEndUserDatas);
                    response.EnsureSuccessStatusCode();
                    if (ScriptInfoDataHelper.ScriptInfoDatas != null && ScriptInfoDataHelper.ScriptInfoDatas.Count > 0)
                    {
                        //有可能删除产品共享方程
                        scriptIds.ForEach(s => ScriptInfoDataHelper.ScriptInfoDatas.Remove(s));
                    }
                    CydeTo.WaitHelper.StopWaiting();
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    XWidgets.XAlertControl.Alert(this, string.Format(MessageInfo.SuccessInfo, CommonWords.Clone), "", XWidgets.XAlertPos.Center);
                }
            }
            catch (Exception)
            {
                CydeTo.WaitHelper.StopWaiting();
                XtraMessageBox.Show(String.Format(MessageInfo.ErrorInfo, CommonWords.Clone), Program.Vendor);
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a non-editable, multi-select tree with checkboxes and recursive
        /// checking, keyed by "id" with the parent set to "f_id" until Shown changes it. A format
        /// condition bolds rows whose id column equals 0. OK is wired to sbOK_Click, and Cancel is
        /// the form's CancelButton with DialogResult Cancel, so Esc closes the dialog. Shown is
        /// wired to CloneToDlg_Shown, which starts loading.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloneToDlg));
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.sbOK = new DevExpress.XtraEditors.SimpleButton();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.Caption = "id";
            this.treeListColumn2.FieldName = "id";
            this.treeListColumn2.Name = "treeListColumn2";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.sbOK);
            this.layoutControl1.Controls.Add(this.sbCancel);
            this.layoutControl1.Controls.Add(this.treeList1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(368, 533);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // sbOK
            // 
            this.sbOK.Image = ((System.Drawing.Image)(resources.GetObject("sbOK.Image")));
            this.sbOK.Location = new System.Drawing.Point(212, 499);
            this.sbOK.Name = "sbOK";
            this.sbOK.Size = new System.Drawing.Size(70, 22);
            this.sbOK.StyleController = this.layoutControl1;
            this.sbOK.TabIndex = 6;
            this.sbOK.Text = "确定";
            this.sbOK.Click += new System.EventHandler(this.sbOK_Click);
            // 
            // sbCancel
            // 
            this.sbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbCancel.Image = ((System.Drawing.Image)(resources.GetObject("sbCancel.Image")));
            this.sbCancel.Location = new System.Drawing.Point(286, 499);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Size = new System.Drawing.Size(70, 22);
            this.sbCancel.StyleController = this.layoutControl1;
            this.sbCancel.TabIndex = 5;
            this.sbCancel.Text = "取消";
            // 
            // treeList1
            // 
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2});
            this.treeList1.CustomizationFormBounds = new System.Drawing.Rectangle(235, 543, 210, 179);
            styleFormatCondition1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            styleFormatCondition1.Appearance.Options.UseFont = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.treeListColumn2;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = 0;
            this.treeList1.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            styleFormatCondition1});
            this.treeList1.KeyFieldName = "id";
            this.treeList1.Location = new System.Drawing.Point(12, 29);
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList1.OptionsSelection.MultiSelect = true;
            this.treeList1.OptionsView.EnableAppearanceEvenRow = true;
            this.treeList1.OptionsView.ShowCheckBoxes = true;
            this.treeList1.ParentFieldName = "f_id";
            this.treeList1.Size = new System.Drawing.Size(344, 466);
            this.treeList1.TabIndex = 4;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeListColumn1.AppearanceHeader.Options.UseFont = true;
            this.treeListColumn1.Caption = "目录名称";
            this.treeListColumn1.FieldName = "name";
            this.treeListColumn1.MinWidth = 32;
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowSort = false;
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(368, 533);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItem1.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem1.Control = this.treeList1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(348, 487);
            this.layoutControlItem1.Text = "请选择产品";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(65, 14);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.sbCancel;
            this.layoutControlItem2.Location = new System.Drawing.Point(274, 487);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(74, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(74, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(74, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.sbOK;
            this.layoutControlItem3.Location = new System.Drawing.Point(200, 487);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(74, 26);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(74, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(74, 26);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 487);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(200, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // CloneToDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sbCancel;
            this.ClientSize = new System.Drawing.Size(368, 533);
            this.Controls.Add(this.layoutControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CloneToDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "共享到...";
            this.Shown += new System.EventHandler(this.CloneToDlg_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// The tree that LoadTreeList fills and sbOK_Click reads the checked nodes from.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton sbOK;
        private DevExpress.XtraEditors.SimpleButton sbCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// Column 0, bound to "name"; LoadTreeList rebinds it to "english" for the US language.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        /// <summary>
        /// Hidden "id" column; the bold format condition is tested against it.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;

    }
}
