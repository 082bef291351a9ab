/*
 * Expands addon definitions into bill-of-materials rows for a frame, appending accessory rows to
 * _outItemAddonList and profile rows to _outItemBomList. Lock and handle addons of group type are
 * expanded recursively by GetAddonFromAddonGroup, which checks relation color and enable
 * conditions through compilers. _FillLockHandle gathers plain and expanded addons, then merges
 * them by id into one row per addon. Grid and strip profiles from glass pass through
 * _FillOutitemBomForGlass, which writes a parent row holding a single mirrored child item. Each
 * addon and BOM row built from an OutitemAddonData or OutitemBomData initializer takes its
 * order_id from _currentOrder, or 0 when no order is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CydeTo.Extensions;
using CydeTo.DataTools;
using Canvas.MyDrawTools;
using DevExpress.XtraEditors;
using System.Windows;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.DataTools.Addon;
using CydeTo.Extensions;
using CydeTo.Time;

namespace Canvas.Extension
{
    public partial class FrameBomCalculator
    {
        /// <summary>
        /// Recursively flattens the auxiliary relations of an addon into (addon, relation) pairs.
        /// Parent and Addon entries are returned with the relation that linked them, and any other
        /// type is expanded in turn. Nested results therefore carry their own inner relation, not
        /// the outer one.
        /// </summary>
        private List<Tuple<AddonData, AddonProfileRelationData>> GetAuxItemsFromAddonGroup(AddonData data)
        {
            var auxItems = new List<Tuple<AddonData, AddonProfileRelationData>>();
            //遍历关系， 如果添加的为顶级或者是五金配件中的附件，则直接添加到辅材清单，如果是分类，则继续展开分类，直到找到顶级或者附件

            var relations = addonAuxRelationDataLoader.Items.Where(p => p.base_addon_id == data.id);
            foreach (var p in relations)
            {
                // A relation whose linked id matches no loaded addon is skipped silently.
                var subAdd = addonDataLoader.Items.FirstOrDefault(t => p.link_bar_id == t.id);
                if (subAdd != null)
                {
                    if (subAdd.type == AddonType.Parent || subAdd.type == AddonType.Addon)
                    {
                        auxItems.Add(new Tuple<AddonData, AddonProfileRelationData>(subAdd, p));
                        continue;
                    }

                    // Non-leaf types such as groups are opened further until only Parent or Addon
                    // entries remain.
                    var subItems = GetAuxItemsFromAddonGroup(subAdd);
                    auxItems.AddRange(subItems);
                }
            }

            return auxItems;
        }

        /// <summary>
        /// Adds one accessory row. The unit cost and unit price are multiplied by quantity, so cost
        /// 2.5 with quantity 4 stores 10.
        /// </summary>
        private void _FillOutitemAddonForGlass(string name, string code, string addon_id, string spec, string color, double quantity, double cost, double price, string unit, bool is_factory_install, string note)
        {
            var type = string.Empty;
            // The category type stays empty when no id is given or no addon matches.
            if (!string.IsNullOrEmpty(addon_id))
            {
                var tempId = 0;
                // If parsing fails, tempId stays 0 and the lookup searches for id 0.
                int.TryParse(addon_id, out tempId);
                var addData = (from a in AddonDataHelper.AddonDatas
                               where a.id == tempId
                               select a).FirstOrDefault();
                if (addData != null)
                {
                    type = addData.catelog;
                }
            }
            // Theory color and quantity start equal to the actual values and record the computed
            // figures.
            this._outItemAddonList.Add(new OutitemAddonData()
            {
                order_id = this._currentOrder == null ? 0 : this._currentOrder.id,
                name = name,
                code = code,
                addon_id = addon_id,
                spec = spec ?? "",
                color = color,
                theory_color = color,
                quantity = quantity,
                theory_quantity = quantity,
                cost = cost * quantity,
                price = price * quantity,
                unit = unit ?? "",
                requirement = "",
                note = note,
                type = type,
                is_factory_install = is_factory_install,
            });
        }
        /// <summary>
        /// Emits the grid profile of a glass item. The piece count is the evaluated item count
        /// times count, so 4 grids with count 2 give 8. The length is the evaluated calc_formula.
        /// </summary>
        private void FillOutItemBomForGlass(Compiler compiler, GlassItemData item, string mark, BomUsage barUsage, int count = 1)
        {
            // With no surface color set, the color comes from the compiler's grid color variable.
            // Otherwise the enum description is used.
            var glassColor = item.surface_color == SurfaceColorType.None
                    ? compiler.ParseName("[格条颜色]")
                    : item.surface_color.GetDescription();
            this._FillOutitemBomForGlass(
                    compiler.ParseName(item.name),
                    item.wh_id,
                    item.code,
                    glassColor,
                    Convert.ToInt32(compiler.ParseValue(item.count)) * count,//格子数量
                    Convert.ToDouble(compiler.ParseValue(item.calc_formula)),//计算公式
                    item.cut_angle,
                    string.Format("来自玻璃[{0}] 位置[{1}]", mark, item.face_type.GetDescription()),
                    BarType.GridProfile,
                    barUsage,
                    item.ccbarId);
        }
        /// <summary>
        /// Same as the glass grid path but tagged as a strip profile. No ccbar id is passed, so the
        /// row gets the default -1.
        /// </summary>
        private void _FillOutitemBomForStrip(Compiler compiler, StripItemData item, string mark, BomUsage barUsage, int count = 1)
        {
            var glassColor = item.surface_color == SurfaceColorType.None
                    ? compiler.ParseName("[格条颜色]")
                    : item.surface_color.GetDescription();

            this._FillOutitemBomForGlass(
                                        compiler.ParseName(item.name),
                                        item.wh_id,
                                        item.code,
                                        glassColor, Convert.ToInt32(compiler.ParseValue(item.count)) * count,//格子数量
                                        Convert.ToDouble(compiler.ParseValue(item.calc_formula)),//计算公式
                                        item.cut_angle,
                                        string.Format("来自格条工艺[{0}] 位置[{1}]", mark, item.face_type.GetDescription()),
                                        BarType.Strip,
                                        barUsage);
        }
        /// <summary>
        /// Builds one BOM row plus a single child item that copies its name, code, color, type,
        /// length, cut angle, note and count. The theory fields begin identical to the actual ones.
        /// </summary>
        private void _FillOutitemBomForGlass(string name, string whId, string code, string color, int count, double length, string cutAngle, string note, BarType profileType, BomUsage barUse, int ccBarId = -1)
        {
            OutitemBomData outItemBomData = new OutitemBomData()
            {
                order_id = this._currentOrder == null ? 0 : this._currentOrder.id,
                name = name,
                wh_id = whId,
                ccbar_id = ccBarId,
                code = code,
                color = color,
                theory_color = color,
                theory_length = length,
                theory_cut_angle = cutAngle,
                count = count,
                bar_usage = barUse,
                length = length,
                profile_type = profileType,
                cut_angle = cutAngle,
                processing = string.Empty,
                note = note,
                cc_outitem_bom_item = new List<OutitemBomItemData>()
            };

            outItemBomData.cc_outitem_bom_item.Add(
                new OutitemBomItemData()
                {
                    name = outItemBomData.name,
                    code = outItemBomData.code,
                    color = color,
                    profile_type = outItemBomData.profile_type,
                    length = outItemBomData.length,
                    note = outItemBomData.note,
                    cut_angle = outItemBomData.cut_angle,
                    processing = string.Empty,
                    count = outItemBomData.count
                });
            this._outItemBomList.Add(outItemBomData);
        }

        /// <summary>
        /// Converts a gasket into an accessory row whose quantity is the evaluated length formula
        /// times _count. A length of 1.2 with _count 3 gives 3.6. Cost and price are zero.
        /// </summary>
        private bool CompilerGasketToOutitemAddon(Compiler compiler, GasketData data)
        {
            double price = 0;
            // A formula that cannot be evaluated or converted shows the gasket name and formula,
            // and the method returns false without adding a row.
            try
            {
                price = Convert.ToDouble(compiler.ParseValue(data.length));
            }
            catch (Exception)
            {
                XtraMessageBox.Show(string.Format("胶条名称：{0}\r\n长度：{1}运行出错\r\n请修正公式", data.name, data.length), Program.Vendor);
                return false;
            }
            this._outItemAddonList.Add(new OutitemAddonData()
            {
                order_id = this._currentOrder == null ? 0 : this._currentOrder.id,
                name = data.name,
                code = data.code ?? "",
                spec = "",
                color = "",
                quantity = _count * price,
                cost = 0,
                price = 0.00,
                rebate_money = 0,
                unit = data.unit ?? "",
                requirement = "",
                note = data.category ?? "胶条",
                type = "胶条",
                is_factory_install = data.is_factory_install,
            });
            return true;
        }

        /// <summary>
        /// Adds one row per resolved handle addon across all leaves, each with quantity 1. Nothing
        /// is merged, so the same addon on two handles produces two rows.
        /// </summary>
        private void _FillLeafHandleLock(Frame frame)
        {
            var addonsList = new List<AddonData>();

            var allAddonItems = AddonDataHelper.AddonDatas;

            var leafList = frame.LeafList.ToList();
            // Frames without leaves add nothing.
            if (!leafList.Any())
            {
                return;
            }

            leafList.ForEach(l =>
                                 {
                                     if (l.Handles != null)
                                     {
                                         l.Handles.ForEach(h =>
                                                               {
                                                                   // Handles whose ActualAddonId is null or matches no
                                                                   // addon are skipped.
                                                                   AddonData p =
                                                                       allAddonItems.FirstOrDefault(
                                                                           a => a.id == h.ActualAddonId && h.ActualAddonId != null);
                                                                   if (p != null)
                                                                   {
                                                                       addonsList.Add(p);
                                                                   }
                                                               });
                                     }
                                 });
            if (addonsList.Count > 0)
            {
                addonsList.ForEach(addon =>
                {
                    var outItem = new OutitemAddonData
                    {
                        name = addon.name,
                        color = addon.color,
                        spec = addon.spec ?? string.Empty,
                        note = "锁具方案",
                        code = addon.code ?? string.Empty,
                        unit = addon.unit ?? string.Empty,
                        type = addon.catelog,
                        requirement = string.Empty,
                        quantity = 1,
                        addon_id = addon.addon_id,
                        cost = addon.cost,
                    };
                    this._outItemAddonList.Add(outItem);
                });
            }
        }


        /// <summary>
        /// Collects lock, handle and leaf addons for a frame, then writes one row per distinct
        /// addon id. The compiler is seeded with the order attributes first, because group
        /// expansion and leaf variables evaluate their formulas against it.
        /// </summary>
        private void _FillLockHandle(Frame frame)
        {
            LogWriter.LogWrite("_FillLockHandle start");
            Compiler compiler = GetCompiler();
            compiler.InitOrderAttr(frame.OrderAttrs);
            //锁具和把手合并
            var addonList = new List<AddonData>();
            List<Sash> sashAddon = frame.SashList.ToList();
            if (sashAddon.Any())
            {
                // This is a deferred query over each sash's Handles entries. Each entry exposes
                // its own Locks and Handles, and the query is re-enumerated by every SelectMany
                // below.
                var lockandHandlesList = from p in sashAddon
                                         where p.Handles != null
                                         from lh in p.Handles
                                         select lh;

                List<AddonData> addonsList = new List<AddonData>();
                // Locks are taken directly only when their addon is real, not a FakeAddonData, and
                // is of type Parent or Addon.
                addonsList.AddRange(lockandHandlesList
                    .SelectMany(p => p.Locks)
                    .ToList().Where(p => p.AddonData != null && !(p.AddonData is FakeAddonData) &&
                    (p.AddonData.type == AddonType.Parent || p.AddonData.type == AddonType.Addon)).Select(p => p.AddonData));

                // Handles are gathered regardless of type here. The filter on the next line keeps
                // only Parent and Addon.
                addonsList.AddRange(lockandHandlesList
                    .SelectMany(p => p.Handles).ToList().Where(p => p.AddonData != null && !(p.AddonData is FakeAddonData))
                    .Select(p => p.AddonData).ToList());

                addonList.AddRange(addonsList.Where(p => p.type == AddonType.Parent || p.type == AddonType.Addon));

                // Group-type locks are expanded with their own position, leaf type and lock
                // object, so those drive the group's conditions.
                var lockList =
                                    lockandHandlesList.SelectMany(p => p.Locks).ToList().Where(p => p.AddonData != null && p.AddonData.type == AddonType.Group).ToList();

                foreach (var l in lockList)
                {
                    addonList.AddRange(this.GetAddonFromAddonGroup(compiler, l.AddonData, l.Position, l.LeafType, l));
                }

                //处理把手
                var handleList =
                                            lockandHandlesList.SelectMany(p => p.Handles).ToList().Where(p => p.AddonData != null && p.AddonData.type == AddonType.Group);
                foreach (var h in handleList)
                {
                    addonList.AddRange(this.GetAddonFromAddonGroup(compiler, h.AddonData, h.Position, h.LeafType, h));
                }
            }
            //添加杆锁
            var openList = from lf in frame.OpenLeafs
                           where lf.Addons != null && lf.Addons.Any(a => a.Addon != null)
                           select lf;
            foreach (Leaf l in openList)
            {
                // Leaf variables are produced on the shared compiler before that leaf's groups are
                // expanded, so the formulas see this leaf's values.
                WindowCompilerHelper.ProduceLeafVar(compiler, l);
                foreach (var p in l.Addons.Where(d => d.Addon != null).Select(d => d.Addon))
                {
                    // Fake addons are dropped. Groups are expanded, and every other type is added
                    // as is.
                    if (p.type == AddonType.Group && !(p is FakeAddonData))
                    {
                        addonList.AddRange(GetAddonFromAddonGroup(compiler, p));
                    }
                    else if (!(p is FakeAddonData))
                    {
                        addonList.Add(p);
                    }
                }
            }

            // Rows are merged by addon id, with the quantity equal to the number of occurrences.
            // Id 5 appearing 3 times gives one row with quantity 3. The details, including unit
            // cost, come from the first occurrence and are not multiplied.
            foreach (var addon in addonList.GroupBy(p => p.id))
            {
                AddonData w = addon.FirstOrDefault();
                var outItem = new OutitemAddonData
                {
                    name = w.name,
                    color = w.color,
                    spec = w.spec ?? string.Empty,
                    note = w.note ?? string.Empty,
                    code = w.code ?? string.Empty,
                    unit = w.unit ?? string.Empty,
                    type = w.catelog,
                    requirement = string.Empty,
                    quantity = addon.Count(),
                    addon_id = w.addon_id,
                    cost = w.cost,
                };
                this._outItemAddonList.Add(outItem);
            }
            LogWriter.LogWrite("_FillLockHandle end");
        }

        /// <summary>
        /// Expands a group addon into a flat list of addons, repeated by each relation's count. A
        /// fresh compiler, cp, receives the position, aux-lock, side and leaf-type variables for
        /// enable conditions. Color conditions and counts are evaluated on the caller's compiler.
        /// </summary>
        private List<AddonData> GetAddonFromAddonGroup(Compiler compiler, AddonData addon, LockAndHandlePosition position, SashLeafType leafType, IHaveWhAddon @lock)
        {
            var lockList = new List<AddonData>();
            Compiler cp = GetCompiler();
            //初始化变量
            if (position == LockAndHandlePosition.CrashPosition)
            {
                cp.Produce("位置", "对碰位");
            }
            else if (position == LockAndHandlePosition.HookPosition)
            {
                cp.Produce("位置", "勾企位");
            }
            else if (position == LockAndHandlePosition.EdgePosition)
            {
                cp.Produce("位置", "边位");
            }
            // Only Lock objects can report an aux lock. Handles and other IHaveWhAddon values are
            // always given the negative value.
            if (@lock is Lock)
            {
                var l = @lock as Lock;
                cp.Produce("是否带副锁", l.IsContainAuxLock ? "是" : "否");
            }
            else
            {
                cp.Produce("是否带副锁", "否");
            }
            // Any side other than Left is treated as right, and any leaf type other than GLASS as
            // a screen leaf.
            cp.Produce("方向", @lock.Side == PositionSide.Left ? "左" : "右");
            cp.Produce("类型", leafType == SashLeafType.GLASS ? "玻扇" : "纱扇");

            var addonRelationsLoader = DataLoaderFactory.Instance.GetLoader<AddonRelationData>();
            var dataLoader = DataLoaderFactory.Instance.GetLoader<AddonData>();
            var relations = addonRelationsLoader.Items.Where(p => p.base_id == addon.id);


            var conditionKeys = new List<string>();
            // Each color key becomes a template such as K='{0}'. The templates are joined with ';'
            // and one color is substituted into all of them. With keys K1 and K2 and color X, the
            // condition reads K1='X';K2='X'.
            conditionKeys.AddRange(OrderAttrDataHelper.InnerColorKeys.Select(p => p + "='{0}'"));
            conditionKeys.AddRange(OrderAttrDataHelper.ColorKeys.Select(p => p + "='{0}'"));
            foreach (var relation in relations)
            {
                if (!string.IsNullOrWhiteSpace(relation.color))
                {
                    // The color list accepts both ASCII and full-width commas as separators.
                    var colors = relation.color.Split(new char[] { ',', '，' });
                    if (colors.Any())
                    {
                        bool checkSuccess = false;
                        foreach (var color in colors)
                        {
                            var relationAddon = dataLoader.Items.FirstOrDefault(a => a.id == relation.link_id);
                            if (relationAddon != null)
                            {

                                var condition = string.Format(string.Join(";", conditionKeys), color);
                                try
                                {
                                    // The relation passes as soon as any listed color satisfies
                                    // the condition. A throw shows the message and moves on to the
                                    // next color.
                                    if (compiler.ParseCondition(condition, "锁具方案颜色条件", new string[] { addon.name, addon.code, relationAddon.name, relationAddon.code }))
                                    {
                                        checkSuccess = true;
                                        break;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    XtraMessageBox.Show(ex.Message, Program.Vendor);
                                }

                            }
                        }
                        // A relation with colors is skipped when none of them matched. A relation
                        // without colors is not color-filtered.
                        if (!checkSuccess) continue;
                    }
                }
                var subAddon = dataLoader.Items.FirstOrDefault(p => p.id == relation.link_id);
                if (subAddon != null)
                {
                    try
                    {
                        // An empty enable condition always enables the relation. If evaluation
                        // throws, the message is shown and the relation is still processed.
                        if (!string.IsNullOrWhiteSpace(relation.enable_condition))
                        {
                            if (
                                !cp.ParseCondition(relation.enable_condition, "锁具方案条件",
                                    new string[] { addon.name, addon.code, subAddon.name, subAddon.code })) continue;
                        }
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message, Program.Vendor);
                    }
                    // The count is evaluated on the caller's compiler. Zero or a negative value
                    // adds nothing.
                    var count = Convert.ToInt32(compiler.ParseValue(relation.count));
                    if (subAddon.type == AddonType.Group)
                    {
                        // A nested group is expanded once and its whole result repeated count
                        // times. A result of [A, B] with count 2 yields A, B, A, B.
                        var addonList = this.GetAddonFromAddonGroup(compiler, subAddon, position, leafType, @lock);
                        for (var i = 0; i < count; i++)
                        {
                            lockList.AddRange(addonList);
                        }
                    }
                    // Non-group entries are themselves added count times.
                    else
                    {
                        for (var i = 0; i < count; i++)
                        {
                            lockList.Add(subAddon);
                        }
                    }
                }
            }
            return lockList;
        }
    }
}
