/*
 * Turns a frame's hardware solution items into output hardware rows and auxiliary material rows.
 * CompileAddonBySingleComponent sorts the items by calc_method. For each group that has items, it
 * walks the matching frame components in a fixed order, produces per-component values on the
 * shared compiler, then calls CompileAddon once per item per component. CompileAddon checks the
 * item's condition and multiplies its evaluated quantity by _count before appending to
 * _outItemAddonList. Group-type items go to CompileAddonGroup instead, which flattens the group
 * through the recursive GetAddonsFromAddonGroup and also appends auxiliary rows to
 * _outItemBomList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Canvas.MyDrawTools;
using CydeTo.DataTools;
using DevExpress.XtraEditors;
using CydeTo;
using CydeTo.MathUtil;
using CydeTo.Extensions;

namespace Canvas.Extension
{
    public partial class FrameBomCalculator
    {
        /// <summary>
        /// 根据单体个数组装React对应的五金方案
        /// </summary>
        /// <param name="compiler"></param>
        /// <param name="frame"></param>
        /// <param name="items"></param>
        private void CompileAddonBySingleComponent(Compiler compiler, Frame frame, IEnumerable<AddonSolutionItemData> items)
        {
            // A null item sequence adds no rows and produces no values on the compiler.
            if (items == null)
            {
                return;
            }
            // Each list keeps the items whose calc_method equals one constant, and those lists are
            // handled in the order below. An item whose calc_method matches none of these
            // constants is not compiled here.
            var byOrder = items.Where(ai => ai.calc_method == AddonItemCalcMethod.ItemSingleCalcMethod).ToList();
            var perLeaf = items.Where(ai => ai.calc_method == AddonItemCalcMethod.FanCalcMethod).ToList();
            var casement = items.Where(ai => ai.calc_method == AddonItemCalcMethod.CasementCalcMethod).ToList();
            var doubleLeaf = items.Where(ai => ai.calc_method == AddonItemCalcMethod.DoubleLeafCalcMethod).ToList();
            var perScreen = items.Where(ai => ai.calc_method == AddonItemCalcMethod.ScreenCalcMethod).ToList();
            var perScreen2 = items.Where(ai => ai.calc_method == AddonItemCalcMethod.AirScreenCalcMethod).ToList();
            var doubleScreen = items.Where(ai => ai.calc_method == AddonItemCalcMethod.DoubleScreenCalcMethod).ToList();
            var perFixedGlass = items.Where(ai => ai.calc_method == AddonItemCalcMethod.FixedGlassCalcMethod).ToList();
            var perSash = items.Where(ai => ai.calc_method == AddonItemCalcMethod.SashCalcMethod).ToList();
            //create 20150407 增加按框靠近固定扇数量计算五金
            if (byOrder.Any())
            {
                foreach (var ai in byOrder)
                {
                    // Counts fixed leaves (NoneOpenWay) whose container bar on at least one side
                    // is the frame's own outer bar on that side. Example: two fixed leaves, one
                    // against the frame's top bar and one boxed in by mullions, give 1. The value
                    // is produced again before every item in the group.
                    compiler.Produce("靠框固定扇数量", (from lw in frame.LeafWindowList
                                                        where lw.LeafOpenWay == LeafOpenWay.NoneOpenWay &&
                                                              (lw.ContainerTopBar != null && lw.ContainerTopBar.Equals(frame.TopBar) ||
                                                              lw.ContainerBottomBar != null && lw.ContainerBottomBar.Equals(frame.BottomBar) ||
                                                              lw.ContainerLeftBar != null && lw.ContainerLeftBar.Equals(frame.LeftBar) ||
                                                              lw.ContainerRightBar != null && lw.ContainerRightBar.Equals(frame.RightBar))
                                                        select lw).ToList().Count);

                    // CompileAddon returns false only after it has shown an error message. That
                    // return ends this whole method, so every later item and component group for
                    // the frame is skipped.
                    if (!CompileAddon(compiler, ai))
                    {
                        return;
                    }
                }
            }

            if (perLeaf.Any())
            {
                // Each item in the group runs once per leaf, after that leaf's values are
                // produced. Example: 4 leaves and 2 per-leaf items make 8 CompileAddon calls.
                foreach (var l in frame.LeafWindowList)
                {
                    WindowCompilerHelper.ProduceLeafVar(compiler, l);
                    // Collects the sides whose container bar is a Mullion rather than a frame bar.
                    // Example: a leaf with mullions on its left and right and frame bars above and
                    // below gives 2.
                    var containThanMullion = new List<Mullion>();
                    if (l.ContainerBottomBar is Mullion)
                    {
                        containThanMullion.Add(l.ContainerBottomBar as Mullion);
                    }
                    if (l.ContainerTopBar is Mullion)
                    {
                        containThanMullion.Add(l.ContainerTopBar as Mullion);
                    }
                    if (l.ContainerRightBar is Mullion)
                    {
                        containThanMullion.Add(l.ContainerRightBar as Mullion);
                    }
                    if (l.ContainerLeftBar is Mullion)
                    {
                        containThanMullion.Add(l.ContainerLeftBar as Mullion);
                    }
                    compiler.Produce("扇接触中柱数量", containThanMullion.Count);
                    // The yes/no text depends only on whether the leaf has any matched leaves.
                    compiler.Produce("窗纱一体", l.MatchedLeaves.Count > 0 ? "是" : "否");
                    compiler.Produce("主动扇", l.Active ? "是" : "否");
                    foreach (var ai in perLeaf)
                    {
                        if (!CompileAddon(compiler, ai))
                        {
                            return;
                        }
                    }
                }
            }

            if (casement.Any())
            {
                foreach (var l in frame.CasementList)
                {
                    // Casements get the same leaf values as ordinary leaves, plus the matched-leaf
                    // flag, but no mullion count or active flag.
                    WindowCompilerHelper.ProduceLeafVar(compiler, l);
                    compiler.Produce("窗纱一体", l.MatchedLeaves.Count > 0 ? "是" : "否");
                    foreach (var ai in casement)
                    {
                        if (!CompileAddon(compiler, ai))
                        {
                            return;
                        }
                    }
                }
            }

            if (doubleLeaf.Any())
            {
                foreach (var doubleLeaf1 in frame.DoubleLeafList)
                {
                    // Leaf values for a double leaf come from its first active leaf. The
                    // matched-leaf flag belongs to the double leaf as a whole.
                    WindowCompilerHelper.ProduceLeafVar(compiler, doubleLeaf1.LeafWindows.FirstOrDefault(l => l.Active));
                    compiler.Produce("窗纱一体", doubleLeaf1.MatchedLeaves.Count > 0 ? "是" : "否");
                    // The left and right leaves are picked by whether the open-way description
                    // contains 左 or 右. Each flag is produced only when such a leaf is found.
                    var leftLeaf = doubleLeaf1.LeafWindows.FirstOrDefault(l => l.LeafOpenWay.GetDescription().Contains("左"));
                    if (leftLeaf != null)
                    {
                        compiler.Produce("左主动扇", leftLeaf.Active ? "是" : "否");
                    }
                    var rightLeaf = doubleLeaf1.LeafWindows.FirstOrDefault(l => l.LeafOpenWay.GetDescription().Contains("右"));
                    if (rightLeaf != null)
                    {
                        compiler.Produce("右主动扇", rightLeaf.Active ? "是" : "否");
                    }
                    foreach (var ai in doubleLeaf)
                    {
                        if (!CompileAddon(compiler, ai))
                        {
                            return;
                        }
                    }
                }
            }

            if (perScreen.Any())
            {
                foreach (var l in frame.LeafScreenList)
                {
                    WindowCompilerHelper.ProduceLeafVar(compiler, l);
                    compiler.Produce("窗纱一体", l.MatchedLeaves.Count > 0 ? "是" : "否");
                    foreach (var ai in perScreen)
                    {
                        if (!CompileAddon(compiler, ai))
                        {
                            return;
                        }
                    }
                }
            }

            if (perScreen2.Any())
            {
                // Uses ScreenLeafList, a separate collection from the LeafScreenList walked in the
                // group above, with its own item list.
                foreach (var l in frame.ScreenLeafList)
                {
                    WindowCompilerHelper.ProduceLeafVar(compiler, l);
                    compiler.Produce("窗纱一体", l.MatchedLeaves.Count > 0 ? "是" : "否");
                    foreach (var ai in perScreen2)
                    {
                        if (!CompileAddon(compiler, ai))
                        {
                            return;
                        }
                    }
                }
            }

            if (doubleScreen.Any())
            {
                foreach (var doubleLeaf1 in frame.DoubleScreenLeafList)
                {
                    // Unlike double leaves, double screens take their leaf values from the first
                    // screen leaf by position, not from an active one.
                    WindowCompilerHelper.ProduceLeafVar(compiler, doubleLeaf1.ScreenLeafs[0]);
                    compiler.Produce("窗纱一体", doubleLeaf1.MatchedLeaves.Count > 0 ? "是" : "否");
                    var leftLeaf = doubleLeaf1.ScreenLeafs.FirstOrDefault(l => l.LeafOpenWay.GetDescription().Contains("左"));
                    if (leftLeaf != null)
                    {
                        compiler.Produce("左主动扇", leftLeaf.Active ? "是" : "否");
                    }
                    var rightLeaf = doubleLeaf1.ScreenLeafs.FirstOrDefault(l => l.LeafOpenWay.GetDescription().Contains("右"));
                    if (rightLeaf != null)
                    {
                        compiler.Produce("右主动扇", rightLeaf.Active ? "是" : "否");
                    }
                    foreach (var ai in doubleScreen)
                    {
                        if (!CompileAddon(compiler, ai))
                        {
                            return;
                        }
                    }
                }
            }

            if (perFixedGlass.Any())
            {
                foreach (var g in frame.FixedGlassList)
                {
                    // Fixed glass gets glass values instead of leaf values, and no matched-leaf
                    // flag.
                    WindowCompilerHelper.ProduceGlassVar(compiler, g);
                    foreach (var ai in perFixedGlass)
                    {
                        if (!CompileAddon(compiler, ai))
                        {
                            return;
                        }
                    }
                }
            }

            if (perSash.Any())
            {
                foreach (var s in frame.SashList)
                {
                    // Sash items run once per sash, after that sash's values are produced.
                    WindowCompilerHelper.ProduceSashVar(compiler, s);
                    foreach (var ai in perSash)
                    {
                        if (!CompileAddon(compiler, ai))
                        {
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false only when evaluating the condition or the quantity throws, after showing
        /// the message to the user. Items that are skipped or produce no row still return true, so
        /// the caller continues.
        /// </summary>
        private bool CompileAddon(Compiler compiler, AddonSolutionItemData item)
        {
            try
            {
                // A false condition skips the item without an error.
                if (!compiler.ParseCondition(item.enable_condition, "五金方案", string.Format("{0}/{1}", item.name, item.code)))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, CydeTo.Program.Vendor);
                return false;
            }
            //只用于门框等额外五金，以及未来可能用到组合五金
            if (item.cc_addon != null && item.cc_addon.type == AddonType.Group)
            {
                // Group items leave before the rounding and zero checks below. CompileAddonGroup
                // evaluates the quantity again by itself.
                CompileAddonGroup(compiler, item);
                return true;
            }
            double realQuantity = 0;
            try
            {
                // The per-unit quantity is rounded to two decimals before it is multiplied.
                // Example: a formula result of 2.456 becomes 2.46, and with _count 3 the row
                // quantity is 7.38.
                realQuantity = MyMath.Round(Convert.ToDouble(compiler.ParseValue(item.quantity, true)),2);
                // A zero quantity or a zero _count produces no row and no quantity value.
                if (realQuantity == 0 || _count == 0)
                {
                    return true;
                }
            }
            catch (Exception)
            {
                XtraMessageBox.Show(string.Format("五金公式：{0}\r\n数量：{1}运行出错\r\n请修正公式", item.Name, item.quantity),
                    CydeTo.Program.Vendor);
                return false;
            }

            var quantity = realQuantity * _count;
            var name = compiler.ParseName(item.Name);
            var color = compiler.ParseName(item.Color);
            var spec = compiler.ParseName(item.Spec);
            // The total quantity is produced under the parsed name followed by 数量. Items compiled
            // after this one run with it already set.
            compiler.Produce(string.Format("{0}数量", name), quantity);

            // Cost, price and rebate are evaluated on a new Compiler, not the shared one. 成本 is
            // produced there before the price is parsed, and 售价 before the rebate.
            var cp = new Compiler();
            var cost = Convert.ToDouble(cp.ParseValue(item.Cost, true));
            cp.Produce("成本", cost);
            var price = Convert.ToDouble(cp.ParseValue(item.Price, true));
            cp.Produce("售价", price);
            // The rebate is used as a factor on cost. Example: cost 10, rebate 0.05 and quantity 4
            // give rebate_money 2.
            var rebate = Convert.ToDouble(cp.ParseValue(item.rebate, true));//返利成本
            // Cost and price are stored as totals for the whole quantity. order_id falls back to 0
            // when there is no current order.
            _outItemAddonList.Add(new OutitemAddonData
            {
                order_id = _currentOrder == null ? 0 : _currentOrder.id,
                name = name,
                code = compiler.ParseName(item.Code),
                addon_id = item.Venus_id, //VENUS库存配件ID
                spec = spec ?? "",
                color = color,
                quantity = quantity,
                theory_color = color,
                theory_quantity = quantity,
                cost = cost * quantity,
                price = price*quantity,
                rebate_money = cost*rebate*quantity,
                unit = item.Unit ?? "",
                requirement = "",
                type = item.cc_addon == null ? "" : item.cc_addon.catelog,
                note = string.IsNullOrEmpty(item.category) ? "五金" : item.category,
                is_factory_install = item.is_factory_install,
                weight= MyMath.CalcWeight(item.Weight * quantity)
            });
            return true;
        }

        /// <summary>
        /// Expands one group item into auxiliary BOM rows and hardware rows. Nothing is produced on
        /// the compiler and nothing is returned.
        /// </summary>
        private void CompileAddonGroup(Compiler compiler, AddonSolutionItemData item)
        {
            var addons = new List<Tuple<AddonData, AddonRelationData>>();
            var zuhefuliaos = new List<AddonProfileRelationData>();

            var addonId = 0;
            // A non-numeric or missing addon_id leaves addonId at 0. No group lookup is made then,
            // and the auxiliary query below matches relations whose base_addon_id is 0.
            int.TryParse(item.addon_id, out addonId);
            // Unlike CompileAddon, this count is not rounded before it is multiplied by _count.
            var count = Convert.ToDouble(compiler.ParseValue(item.quantity, true))*_count;
            // A count of zero or below adds nothing, not even auxiliary rows.
            if (MyMath.IsSmallerOrEqual(count, 0))
            {
                return;
            }
            if (addonId > 0)
            {
                var zuheData = addonDataLoader.Items.FirstOrDefault(t => addonId == t.id);
                if (zuheData != null)
                {
                    addons.AddRange(GetAddonsFromAddonGroup(zuheData));
                }
            }

            //完善后库里的组合五金辅料
            zuhefuliaos.AddRange(addonAuxRelationDataLoader.Items.Where(x => x.base_addon_id == addonId));

            // Each auxiliary relation is tested against the item's own enable_condition, with the
            // relation named as context. An empty condition always passes. An exception shows a
            // message and drops only that relation's row.
            foreach (var relation in zuhefuliaos)
            {
                try
                {
                    if (!string.IsNullOrEmpty(item.enable_condition) && !compiler.ParseCondition(item.enable_condition, "配件组辅料",string.Format("{0}/{1}",relation.name,relation.code), string.Format("{0}/{1}", item.name, item.code)))
                    {
                        continue;
                    }
                    // The length formula falls back from calc_formula to the fixed length as text,
                    // then to "0".
                    var formula = relation.calc_formula ?? (relation.length != null ? relation.length.Value.ToString() : "0");
                    // Both factors of the count go through Convert.ToInt32, which rounds to the
                    // nearest even integer. Example: a group count of 2.5 becomes 2, and relation
                    // count 3 then gives 6.
                    var bom = new OutitemBomData
                    {
                        name = compiler.ParseName(relation.name),
                        color = compiler.ParseName(relation.color ?? ""),
                        count = Convert.ToInt32(compiler.ParseValue(relation.count, true))*Convert.ToInt32(count),
                        note = string.IsNullOrEmpty(relation.note) ? item.Name : relation.note,
                        code = relation.code ?? String.Empty,
                        order_id = _currentOrder == null ? 0 : _currentOrder.id,
                        length = Convert.ToDouble(compiler.ParseValue(formula, true)),
                        profile_type = BarType.Other,
                        optimizerable = relation.optimizerable,
                        cut_angle = relation.cut_angle ?? "",
                        wh_id = relation.VenusId,
                        ccbar_id = relation.link_bar_id
                    };
                    // Weight is length times count times the relation's meter weight, scaled by
                    // 0.001. Example: length 1500, count 2 and meter weight 0.8 give 2.4 before
                    // CalcWeight.
                    bom.weight = MyMath.CalcWeight(bom.length*bom.count*relation.ActualMeterWeight*0.001);
                    _outItemBomList.Add(bom);
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(ex.Message, CydeTo.Program.Vendor);
                }
            }

            // These are the plain addons reached by flattening the group. Each one carries the
            // relation that linked it.
            if (addons.Count > 0)
            {
                var enabledAddons = new List<Tuple<AddonData, AddonRelationData>>();
                foreach (var addon in addons)
                {
                    // The linked addon is looked up only to name it in the condition context. When
                    // it is missing, an empty name and code are used.
                    var zuhe = addonDataLoader.Items.FirstOrDefault(t => addon.Item2.link_id == t.id);
                    try
                    {
                        // Each relation uses its own enable_condition here, not the item's. A
                        // parse exception shows a message and leaves that addon out.
                        if (compiler.ParseCondition(addon.Item2.enable_condition, "配件组辅料", string.Format("{0}/{1}",addon.Item1.name, addon.Item1.code), string.Format("{0}/{1}",zuhe == null ? "" : zuhe.name, zuhe == null ? "" : zuhe.code)))
                        {
                            enabledAddons.Add(new Tuple<AddonData, AddonRelationData>(addon.Item1, addon.Item2));
                        }
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message, CydeTo.Program.Vendor);
                    }
                }

                // Relations that lead to the same addon id are merged into one row, and the first
                // tuple supplies the addon data. Example: with a group count of 2 and relation
                // counts 1 and 3, the total is 2×1 + 2×3 = 8.
                foreach (var v in from p in enabledAddons
                                  group p by p.Item1.id into new_group
                                  let total = new_group.Sum(t => count*Convert.ToDouble(compiler.ParseValue(t.Item2.count, true)))
                                  let value = new_group.First()
                                  select new { total, value })
                {
                    // A summed total of zero or below produces no row.
                    if (v.total <= 0)
                    {
                        continue;
                    }
                    // Unlike rows from CompileAddon, these rows get no cost, price, rebate or
                    // order_id. The factory-install flag comes from the relation and defaults to
                    // false.
                    _outItemAddonList.Add(new OutitemAddonData
                    {
                        name = v.value.Item1.name,
                        color = v.value.Item1.color,
                        spec = v.value.Item1.spec ?? string.Empty,
                        note = string.IsNullOrEmpty(v.value.Item1.note) ? item.name : v.value.Item1.note,
                        code = v.value.Item1.code ?? string.Empty,
                        unit = v.value.Item1.unit ?? string.Empty,
                        requirement = string.Empty,
                        is_factory_install = v.value.Item2.is_factory_install ?? false,
                        quantity = v.total,
                        addon_id = v.value.Item1.addon_id,
                        weight = MyMath.CalcWeight(v.value.Item1.weight * v.total),
                        type = v.value.Item1.catelog
                    });

                }
            }
        }

        /// <summary>
        /// 获取组合五金的出料
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private List<Tuple<AddonData, AddonRelationData>> GetAddonsFromAddonGroup(AddonData data)
        {
            // Flattens a group into plain addons by depth-first recursion over the relations whose
            // base_id is the group's id.
            var results = new List<Tuple<AddonData, AddonRelationData>>();

            var relations = addonRelationDataLoader.Items.Where(p => p.base_id == data.id);
            foreach (var relation in relations)
            {
                // A relation whose link_id matches no addon is dropped.
                var zuhe = addonDataLoader.Items.FirstOrDefault(t => relation.link_id == t.id);
                if (zuhe != null)
                {
                    // Addon and QueryAddon entries are kept with their own relation. Any other
                    // type is expanded again, so a nested group contributes its inner relations,
                    // not the outer one.
                    if (zuhe.type == AddonType.Addon || zuhe.type == AddonType.QueryAddon)
                    {
                        results.Add(new Tuple<AddonData, AddonRelationData>(zuhe, relation));
                    }
                    else
                    {
                        results.AddRange(GetAddonsFromAddonGroup(zuhe));
                    }
                }
            }
            // The list is empty when the group has no relations or none of them resolve.
            return results;
        }
    }
}
